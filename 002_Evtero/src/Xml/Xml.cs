/*
 * Parses XML from a stream with the native ezxml parser. Load reads the stream fully, copies the
 * bytes into unmanaged memory kept for the object's lifetime, and wraps the parsed root in Root.
 * Dispose frees that buffer, and frees the native tree only when disposing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Evtero.Utils;
using ezXml;

namespace Evtero.Xml
{
    public class Xml : Disposable
	{
		public readonly XmlNode Root;
        readonly unsafe ezxml* _nativeNode;
        readonly IntPtr _pointer;

        unsafe private Xml(IntPtr pointer, Int32 size)
        {
			_pointer = pointer;
			_nativeNode = NativeMethods.ezxml_parse_str((byte*)_pointer, (UInt32)size);
			Root = new XmlNode(_nativeNode);
		}

        static public Xml Load(Stream stream)
        {
            var length = stream.Length;
            // Length must fit in an int because the managed buffer, the unmanaged allocation and
            // the native call all take 32-bit sizes.
            if (length < 0 || length > int.MaxValue)
                throw new InvalidDataException("Xml data size is out of range");

            var size = (int)length;
            var buffer = new byte[size];
            var read = 0;
            // Read may return fewer bytes than asked, so it loops; a zero or negative count before
            // the declared length throws EndOfStreamException.
            while (read < size)
            {
                var count = stream.Read(buffer, read, size - read);
                if (count <= 0)
                    throw new EndOfStreamException("Xml data is shorter than its declared length");
                read += count;
            }

			var pointer = Marshal.AllocHGlobal(size);
            Marshal.Copy(buffer, 0, pointer, size);
            return new Xml(pointer, size);
		}

        unsafe protected override void Dispose(bool disposing)
        {
			Marshal.FreeHGlobal(_pointer);
			if (disposing) {
                // Disposable owned native resource
				NativeMethods.ezxml_free(_nativeNode);
			}
		}
	}
}
