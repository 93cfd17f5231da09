/*
 * Stream helpers for reading into managed or unmanaged buffers, plus a read-only window over part
 * of a shared stream and a fixed-buffer string decoder. Read and ToByteArray take shortcuts for
 * MemoryStream, and Read also for InflateStream, before falling back to chunked reads.
 * BoundedInputStream seeks the base stream on each read, so several windows can share one stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Evtero.Zlib;

namespace Evtero.Utils
{
    public static class StreamExtension
    {
	    /// <summary>
	    /// 81920 bytes keeps the temporary chunk array below the 85,000-byte large object heap
	    /// threshold.
	    /// </summary>
	    const int BufferBlock = 81920;

        public static bool TryGetByteArray(this Stream stream, int count, out byte[] byteArray)
        {
            var st = stream as MemoryStream;
            // Only a MemoryStream at position 0 whose length equals count qualifies. Any other
            // case returns false and a null array.
            if (st != null && stream.Position == 0 && count == stream.Length)
            {
	            byteArray = st.GetByteArray();
	            return true;
            }
	        byteArray = null;
	        return false;
        }

		public static int Read(this Stream stream, IntPtr buffer, int bufferSize, int offset, int count)
		{
            // Precondition: offset+count must fit within bufferSize, or InvalidOperationException
            // is thrown before any reading.
            if (offset + count > bufferSize) throw new InvalidOperationException();
			int totalRead = 0;
            var memoryStream = stream as MemoryStream;
            if (memoryStream != null)
            {
                byte[] byteArray = memoryStream.GetByteArray();
                // Clamps the count to the bytes left: a length of 100 at position 90 with count 20
                // copies 10 bytes, and a position past the end copies 0.
                count = (int) Math.Min(count, Math.Max(0, memoryStream.Length - memoryStream.Position));
                Marshal.Copy(byteArray, (int) memoryStream.Position, buffer + offset, count);
                memoryStream.Position += count;
                totalRead = count;
            }
            else
            {
                var inf = stream as InflateStream;
                if (inf != null)
                {
                    totalRead = inf.Read(buffer, bufferSize, offset, count);
                }
                else
                {
                    var bufferBlock = new byte[BufferBlock];
                    // Stops early when the stream reports no more data, so totalRead can be less
                    // than count.
                    while (count > 0)
                    {
                        int read = stream.Read(bufferBlock, 0, Math.Min(count, BufferBlock));
                        if (read <= 0) break;
                        Marshal.Copy(bufferBlock, 0, buffer + offset + totalRead, read);
                        totalRead += read;
                        count -= read;
                    }
                }
            }
		    return totalRead;
		}

        public static byte[] ToByteArray(this Stream stream, int count)
        {
	        byte[] result;
            if (!stream.TryGetByteArray(count, out result))
            {
                result = new byte[count];
                int total = 0;
                // If the stream ends early, the tail of the array stays zero, and the array's
                // length is still count.
                while (total < count)
                {
                    int n = stream.Read(result, total, count - total);
                    if (n <= 0) break;
                    total += n;
                }
            }
            return result;
        }

        public static Stream AsNotOwningStream(this Stream stream)
        {
            // Avoids wrapping a proxy in another proxy.
            return stream is NotOwningStreamProxy ? stream : new NotOwningStreamProxy(stream);
        }

        public static uint CalculateCrc32(this Stream stream, int bufferSize = 4096)
        {
            var buffer = new byte[bufferSize];
            uint crc = 0;
            int len;
            // Reads until Read returns 0; that final pass feeds zero bytes and leaves the value
            // unchanged. The running value starts at 0.
            do
            {
                len = stream.Read(buffer, 0, bufferSize);
                crc = Crc32.Calculate(buffer, len, crc);
            } while (len > 0);
            return crc;
        }
    }

    /// <summary>
    /// Read-only view of length bytes starting at startOffset in the base stream; positions are
    /// relative to that start.
    /// </summary>
    sealed class BoundedInputStream : Stream
    {
        readonly Stream _baseStream;
        readonly long _origin;
        long _length;
        long _position;

        public BoundedInputStream(Stream baseStream, long startOffset, long length)
        {
            _baseStream = baseStream;
            _origin = startOffset;
            _length = length;
            _position = 0;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
			long remain = _length - _position;
			if (remain < 0) remain = 0;
			// Example: length 10, position 8 and count 5 read at most 2 bytes; a position beyond
			// the length reads 0.
			if (count > remain) count = (int)remain;
			int read;
			// Locking and seeking on every read lets several windows over one base stream read
			// without disturbing each other, provided other users of the base stream also lock it.
			lock (_baseStream)
			{
				_baseStream.Seek(_origin + _position, SeekOrigin.Begin);
				read = _baseStream.Read(buffer, offset, count);
			}
			_position += read;
			return read;
        }

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException("Write not supported");
		}

        public override void Flush()
        {
            throw new NotSupportedException("Flush not supported");
        }

        public override bool CanRead
        {
            get { return _baseStream.CanRead; }
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override bool CanSeek
        {
            get { return _baseStream.CanSeek; }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            switch (origin)
            {
                case SeekOrigin.Begin:
                    _position = offset;
                    break;
                case SeekOrigin.Current:
                    _position += offset;
                    break;
                case SeekOrigin.End:
                    // End is measured from the window length. No upper limit is enforced here,
                    // because Read clamps instead.
                    _position = _length + offset;
                    break;
            }
            if (_position < 0) throw new IOException
                ("An attempt was made to move the stream pointer before the beginning of the stream.");
            return _position;
        }

        public override void SetLength(long value)
        {
	        // Changes only the window size; the base stream is untouched.
	        _length = value;
        }

        public override long Length
        {
            get { return _length; }
        }

        public override long Position
        {
            get { return _position; }
            set
            {
                if (value < 0) throw new ArgumentOutOfRangeException("Non negative number required.");
                _position = value;
            }
        }
    }

    public class BufferedStringDecoder
    {
        readonly System.Text.Decoder _decoder;
        readonly char[] _charsBuffer;

        public BufferedStringDecoder(System.Text.Decoder decoder, int bufferSize)
        {
            _decoder = decoder;
            _charsBuffer = new char[bufferSize];
        }

        public string ReadString(byte[] buffer, int offset, int count)
        {
            int bytesUsed, charsUsed;
            bool b;
            // flush is true, so no partial byte sequence carries over to the next call. Output is
            // limited to the buffer size, and only the chars actually produced are returned.
            _decoder.Convert(buffer, offset, count, _charsBuffer, 0, _charsBuffer.Length, true, out bytesUsed,
                             out charsUsed, out b);
            return new string(_charsBuffer, 0, charsUsed);
        }
    }
}
