using System;
using System.Collections.Generic;
using System.IO;
using Evtero.Graphics;

namespace Evtero.Images
{
	/// <summary>
	/// A decoded image: its pixels in memory, their format and size.
	/// </summary>
	public abstract class Image : Disposable
	{
		public abstract bool PremultipliedAlpha { get; }
		public abstract SurfaceFormat GetFormat();
		public abstract int GetWidth();
		public abstract int GetHeight();
		public abstract IntPtr GetData();

		protected override void Dispose(bool disposing)
		{
		}

		static bool StartsWith(Stream stream, params byte[] signature)
		{
			var header = new byte[signature.Length];
			int read = 0, n;
			while (read < header.Length && (n = stream.Read(header, read, header.Length - read)) > 0) read += n;
			if (read < header.Length) return false;
			for (int i = 0; i < signature.Length; i++)
				if (header[i] != signature[i]) return false;
			return true;
		}

		/// <summary>
		/// True when the stream starts with JPEG's SOI marker; reads from the current position.
		/// </summary>
		public static bool JpegCompatible(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			return StartsWith(stream, 0xFF, 0xD8, 0xFF);
		}

		public static bool PngCompatible(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			return StartsWith(stream, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A);
		}

		public static bool GifCompatible(Stream stream)
		{
			stream.Seek(0, SeekOrigin.Begin);
			return StartsWith(stream, 0x47, 0x49, 0x46, 0x38);
		}
	}

	[Flags]
	public enum ScaleOption
	{
		None = 0,
		/// <summary>
		/// Decode to OutWidth x OutHeight.
		/// </summary>
		Scale = 1,
		/// <summary>
		/// With Scale: fit inside OutWidth x OutHeight keeping the aspect ratio.
		/// </summary>
		Proportional = 2
	}

	/// <summary>
	/// How to decode: as it is, or scaled to a size.
	/// </summary>
	public struct ImageOption
	{
		public ScaleOption Scale;
		public int OutWidth;
		public int OutHeight;
	}
}
