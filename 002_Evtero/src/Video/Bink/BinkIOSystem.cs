/*
 * Adapts a managed Stream to Bink's read callbacks. Header and frame reads both go through Read,
 * which seeks unless the offset is -1, fills a reusable managed buffer and copies the bytes read
 * to native memory. The stream's reference count stays raised for this object's lifetime.
 */
using System;
using System.IO;
using Evtero.Internal.NativeBindings.Bink;
using Evtero.Utils;

namespace Evtero.Video.Bink
{
	unsafe class BinkIoSystem : NativeObject
	{
		readonly Stream _stream;
		byte[] _buffer;

		public BinkIoSystem(Stream stream, int bufferSize)
		{
			_stream = stream;
			_stream.AddReference();

			_buffer = new byte[bufferSize];
		}

		public uint ReadFrame(uint framenum, int origofs, long dest, uint size)
		{
			return Read(origofs, (IntPtr)dest, size);
		}

		public uint ReadHeader(int offset, IntPtr destionation, uint size)
		{
			return Read(offset, destionation, size);
		}

		uint Read(int offset, IntPtr destination, uint size)
		{
			if (_buffer.Length < size) {
				_buffer = new byte[size];
			}
			if (offset != -1) {
				_stream.Seek(offset, SeekOrigin.Begin);
			}
			// Near the end of the stream fewer than size bytes may be read; only those are copied
			// and counted.
			var result = _stream.Read(_buffer, 0, (int)size);
			System.Runtime.InteropServices.Marshal.Copy(_buffer, 0, destination, result);
			return (uint)result;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (!disposing) {
				return;
			}
			_stream.Release();
		}
	}
}
