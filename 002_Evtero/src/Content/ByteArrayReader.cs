/*
 * Returns the whole content stream as one byte array, and ignores the instance argument.
 */
using Evtero.Utils;

namespace Evtero.Content
{
    public class ByteArrayReader : IContentTypeReader<byte[]>
    {
        public ByteArrayReader()
        {
        }

        public byte[] ReadType(TypeReaderContext context, object instance)
        {
            // The array size comes from the stream's Length cast to int, so the stream has to
            // report its length.
            return context.Stream.ToByteArray((int)context.Stream.Length);
        }

        public object ReadObject(TypeReaderContext context, object instance)
        {
            return ReadType(context, instance);
        }
    }
}
