using System;
using System.IO;

namespace Evtero.Utils
{
	public static class MemoryStreamExtension
	{
		/// <summary>
		/// The stream's bytes: its own buffer when that holds exactly the data, else a copy.
		/// </summary>
		public static byte[] GetByteArray(this MemoryStream stream)
		{
			ArraySegment<byte> segment;
			if (stream.TryGetBuffer(out segment) && segment.Offset == 0 && segment.Count == segment.Array.Length)
				return segment.Array;
			return stream.ToArray();
		}
	}

	/// <summary>
	/// A view of a stream that leaves it open when disposed.
	/// </summary>
	public sealed class NotOwningStreamProxy : Stream
	{
		readonly Stream _stream;

		public NotOwningStreamProxy(Stream stream)
		{
			_stream = stream;
		}

		public override bool CanRead { get { return _stream.CanRead; } }
		public override bool CanSeek { get { return _stream.CanSeek; } }
		public override bool CanWrite { get { return _stream.CanWrite; } }
		public override long Length { get { return _stream.Length; } }

		public override long Position
		{
			get { return _stream.Position; }
			set { _stream.Position = value; }
		}

		public override void Flush() { _stream.Flush(); }
		public override int Read(byte[] buffer, int offset, int count) { return _stream.Read(buffer, offset, count); }
		public override long Seek(long offset, SeekOrigin origin) { return _stream.Seek(offset, origin); }
		public override void SetLength(long value) { _stream.SetLength(value); }
		public override void Write(byte[] buffer, int offset, int count) { _stream.Write(buffer, offset, count); }
	}
}
