/*
 * Defines a small exception hierarchy rooted at FacebookException, which extends Exception. Its
 * subclasses mark a user cancellation, no connectivity, missing permissions and an unauthorized
 * call, and FacebookUserChangedException extends the unauthorized-call type, so a catch on
 * FacebookUnauthorizedCallException also catches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelvaDex.Haxe.Facebook.Exceptions
{
    public class FacebookUserCancelledException : FacebookException
    {
        public FacebookUserCancelledException(string message) : base(message) { }
    }

    public class FacebookException : Exception
    {
        public FacebookException() {}

        public FacebookException(string message) : base(message) {}

        /// <summary>
        /// Reuses the inner exception's message and keeps that exception as InnerException; a null
        /// argument throws when ex.Message is read.
        /// </summary>
        public FacebookException(Exception ex) : base(ex.Message, ex) { }
    }

    public class FacebookNoInternetException : FacebookException
    {
        /// <summary>
        /// The value named statusCode becomes the exception message.
        /// </summary>
        public FacebookNoInternetException(string statusCode) : base(statusCode) {}


        public FacebookNoInternetException(Exception ex) : base(ex) { }
    }

    public class FacebookNoPermissionException : FacebookException
    {
        public IEnumerable<string> Permissions { get; private set; }

        /// <summary>
        /// The message is the permissions joined with commas, e.g. "email,user_friends", and
        /// Permissions refers to the same array that was passed in.
        /// </summary>
        public FacebookNoPermissionException(params string[] permissions)
            : base(string.Join(",", permissions))
        {
            Permissions = permissions;
        }
    }

    public class FacebookUnauthorizedCallException : FacebookException
    {
        public FacebookUnauthorizedCallException() {}

        public FacebookUnauthorizedCallException(string message) : base(message) {}
    }

    public class FacebookUserChangedException : FacebookUnauthorizedCallException
    {
        public FacebookUserChangedException() {}
        public FacebookUserChangedException(string message) : base(message) {}
    }
}
