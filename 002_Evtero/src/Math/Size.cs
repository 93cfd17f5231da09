/*
 * Holds integer and float sizes and an integer point, each a plain value struct compared field by
 * field. Size converts to SizeF implicitly, so an integer size can go anywhere a float size is
 * taken, and Size.Lerp lets sizes be interpolated like the other geometry types.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero
{
	[StructLayout(LayoutKind.Sequential)]
	public struct Size : IEquatable<Size>
	{
		public int Width;
		public int Height;

		public static readonly Size Empty = new Size(0, 0);

		public static readonly Func<Size, Size, float, Size> LinearInterpolationDelegate = Lerp;

		public Size(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public Size(Size size) : this(size.Width, size.Height) { }

		public bool IsZero
		{
			// Both dimensions must be zero, so (0, 5) is not zero.
			get { return Width == 0 && Height == 0; }
		}

		public static Size Lerp(Size from, Size to, float amount)
		{
			// Truncates toward zero: a width from 10 to 15 at 0.5 gives 12.5, stored as 12.
			return new Size((int)(from.Width + (to.Width - from.Width) * amount), (int)(from.Height + (to.Height - from.Height) * amount));
		}

		public static Size operator +(Size a, Size b) { return new Size(a.Width + b.Width, a.Height + b.Height); }

		public static bool operator ==(Size a, Size b) { return a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(Size a, Size b) { return !(a == b); }
		public bool Equals(Size other) { return this == other; }
		public override bool Equals(object obj) { return obj is Size && this == (Size)obj; }
		/// <summary>
		/// Height moves to the upper 16 bits, so swapping the two dimensions changes the hash: (1,
		/// 2) hashes to 131073 and (2, 1) to 65538.
		/// </summary>
		public override int GetHashCode() { return Width ^ (Height << 16); }
		public override string ToString() { return "{Width:" + Width + " Height:" + Height + "}"; }
	}

	/// <summary>
	/// Float width and height with no clamping, so fractional and negative sizes are kept as given.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SizeF : IEquatable<SizeF>
	{
		public float Width;
		public float Height;

		public static readonly SizeF Empty = new SizeF(0, 0);

		public SizeF(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public SizeF(Size size) : this(size.Width, size.Height) { }

		/// <summary>
		/// Widens each int to float, which lets a Size be given wherever a SizeF is asked for.
		/// </summary>
		public static implicit operator SizeF(Size size)
		{
			return new SizeF(size.Width, size.Height);
		}

		public static bool operator ==(SizeF a, SizeF b) { return a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(SizeF a, SizeF b) { return !(a == b); }
		public bool Equals(SizeF other) { return this == other; }
		public override bool Equals(object obj) { return obj is SizeF && this == (SizeF)obj; }
		public override int GetHashCode() { return Width.GetHashCode() ^ (Height.GetHashCode() << 1); }
		public override string ToString() { return "{Width:" + Width + " Height:" + Height + "}"; }
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Point : IEquatable<Point>
	{
		public int X;
		public int Y;

		public static readonly Point Zero = new Point(0, 0);

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
		public static bool operator !=(Point a, Point b) { return !(a == b); }
		public bool Equals(Point other) { return this == other; }
		public override bool Equals(object obj) { return obj is Point && this == (Point)obj; }
		/// <summary>
		/// Packed the same way as Size: (3, 4) hashes to 3 ^ 262144 = 262147.
		/// </summary>
		public override int GetHashCode() { return X ^ (Y << 16); }
		public override string ToString() { return "{X:" + X + " Y:" + Y + "}"; }
	}
}
