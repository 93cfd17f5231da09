// Stand-in for Android.Graphics' bitmaps: decoding reads only the size from a PNG, JPEG or GIF header and gives a
// transparent ARGB_8888 bitmap of that size (nothing is drawn, so no pixel is needed); other data decodes to null.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object
	{
		private IntPtr _pixels;

		internal Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }

		public int Height { get; private set; }

		public Config GetConfig()
		{
			return Config.Argb8888;
		}

		public IntPtr LockPixels()
		{
			if (_pixels == IntPtr.Zero)
			{
				var size = Math.Max(1, Width * Height * 4);
				_pixels = Marshal.AllocHGlobal(size);
				unsafe
				{
					new Span<byte>((void*)_pixels, size).Clear();
				}
			}
			return _pixels;
		}

		public void UnlockPixels()
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (_pixels != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_pixels);
				_pixels = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Gives a new blank bitmap of the asked size without reading src; the real call scales
		/// src's pixels into it.
		/// </summary>
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			return new Bitmap(dstWidth, dstHeight);
		}

		public sealed class Config : Java.Lang.Object
		{
			public static readonly Config Alpha8 = new Config();
			public static readonly Config Argb4444 = new Config();
			public static readonly Config Argb8888 = new Config();
			public static readonly Config Rgb565 = new Config();
		}
	}

	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InInputShareable;
			public bool InJustDecodeBounds;
			public bool InPurgeable;
			public int InSampleSize;
			public int OutHeight;
			public int OutWidth;
		}

		public static Bitmap DecodeStream(Stream stream, global::Android.Graphics.Rect outPadding, Options opts)
		{
			int width, height;
			if (!ReadSize(stream, out width, out height))
			{
				if (opts != null)
					opts.OutWidth = opts.OutHeight = -1;
				return null;
			}
			// InSampleSize divides the size as given; the real decoder rounds it down to a power
			// of two first.
			if (opts != null && opts.InSampleSize > 1)
			{
				width /= opts.InSampleSize;
				height /= opts.InSampleSize;
			}
			if (opts != null)
			{
				opts.OutWidth = width;
				opts.OutHeight = height;
				if (opts.InJustDecodeBounds)
					return null;
			}
			return new Bitmap(width, height);
		}

		private static bool ReadSize(Stream stream, out int width, out int height)
		{
			width = height = 0;
			var head = new byte[26];
			var n = stream.Read(head, 0, head.Length);
			if (n >= 24 && head[0] == 0x89 && head[1] == 'P' && head[2] == 'N' && head[3] == 'G')
			{
				width = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
				height = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
				return true;
			}
			if (n >= 10 && head[0] == 'G' && head[1] == 'I' && head[2] == 'F')
			{
				width = head[6] | (head[7] << 8);
				height = head[8] | (head[9] << 8);
				return true;
			}
			if (n >= 4 && head[0] == 0xFF && head[1] == 0xD8)
			{
				// Walk the JPEG segments up to a start-of-frame marker, which holds the size.
				stream.Seek(2, SeekOrigin.Begin);
				var segment = new byte[9];
				while (stream.Read(segment, 0, 4) == 4 && segment[0] == 0xFF)
				{
					var marker = segment[1];
					var length = (segment[2] << 8) | segment[3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						if (stream.Read(segment, 0, 5) != 5)
							return false;
						height = (segment[1] << 8) | segment[2];
						width = (segment[3] << 8) | segment[4];
						return true;
					}
					stream.Seek(length - 2, SeekOrigin.Current);
				}
			}
			return false;
		}
	}

	public class Rect : Java.Lang.Object
	{
	}
}
