/*
 * Carries the status code and body bytes of a failed HTTP response to the client's error handling;
 * the message-only constructor leaves StatusCodeNumber at 0 and ResponseData null.
 */
using System;

namespace VelvaDex.Haxe.Networking
{
    class HttpException : Exception
    {
        public HttpException(int statusCodeNumber, byte[] responseData)
            : base("Http exception with code: " + statusCodeNumber + ".")
        {
            StatusCodeNumber = statusCodeNumber;
            ResponseData = responseData;
        }
        public HttpException(string message)
            : base(message)
        {
        }

        public int StatusCodeNumber { get; private set; }
        public byte[] ResponseData { get; private set; }
    }
}
