using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Evtero.Zlib
{
	/// <summary>
	/// Window bits as zlib takes them: Deflate is a raw stream (as in zip entries), Zlib has the
	/// zlib header, GZip the gzip one.
	/// </summary>
	public enum WindowBits
	{
		Deflate = -15,
		Zlib = 15,
		GZip = 31
	}

	/// <summary>
	/// Read-only stream that inflates its input; the input is disposed with it.
	/// </summary>
	public class InflateStream : Stream
	{
		readonly Stream _inner;
		byte[] _block;

		public InflateStream(Stream input, WindowBits windowBits)
		{
			switch (windowBits)
			{
				case WindowBits.Deflate:
					_inner = new DeflateStream(input, CompressionMode.Decompress);
					break;
				case WindowBits.Zlib:
					_inner = new ZLibStream(input, CompressionMode.Decompress);
					break;
				default:
					_inner = new GZipStream(input, CompressionMode.Decompress);
					break;
			}
		}

		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new NotSupportedException(); } }

		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			return _inner.Read(buffer, offset, count);
		}

		/// <summary>
		/// Inflates up to count bytes into the native buffer at offset; returns the bytes written,
		/// fewer only at the end of the data.
		/// </summary>
		public int Read(IntPtr buffer, int bufferSize, int offset, int count)
		{
			if (offset + count > bufferSize) throw new ArgumentOutOfRangeException("count");
			if (_block == null) _block = new byte[16384];
			int total = 0;
			while (count > 0)
			{
				int read = _inner.Read(_block, 0, Math.Min(count, _block.Length));
				if (read <= 0) break;
				Marshal.Copy(_block, 0, buffer + offset + total, read);
				total += read;
				count -= read;
			}
			return total;
		}

		public override void Flush()
		{
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			throw new NotSupportedException();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) _inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
