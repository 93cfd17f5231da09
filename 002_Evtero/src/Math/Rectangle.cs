/*
 * Holds rectangles in two forms: Rectangle works in whole pixels with half-open bounds and uses a
 * negative size to mark an unset value, and RectangleF holds fractional areas. Conversion runs
 * both ways. Rectangle to RectangleF copies the values, while RectangleF.ToRectangle rounds
 * outward so that no covered pixel is lost. RectangleF also tests two rectangles for overlap and
 * computes the axis-aligned bounds of a rectangle after a Matrix2D transform, which gives the area
 * a rotated or skewed rectangle covers.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero
{
	/// <summary>
	/// Integer rectangle given by its top-left corner and size; Right and Bottom are exclusive.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Rectangle : IEquatable<Rectangle>
	{
		public int X;
		public int Y;
		public int Width;
		public int Height;

		/// <summary>
		/// Zero size at the origin; IsEmpty matches only this exact value.
		/// </summary>
		public static readonly Rectangle Empty = new Rectangle(0, 0, 0, 0);
		/// <summary>
		/// Marks a rectangle that was never set: negative size.
		/// </summary>
		public static readonly Rectangle Invalid = new Rectangle(0, 0, -1, -1);

		public static readonly Func<Rectangle, Rectangle, float, Rectangle> LinearInterpolationDelegate = Lerp;

		public Rectangle(int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public Rectangle(Size size) : this(0, 0, size.Width, size.Height) { }

		public Rectangle(Rectangle rect) : this(rect.X, rect.Y, rect.Width, rect.Height) { }

		public int Left { get { return X; } }
		public int Top { get { return Y; } }
		public int Right { get { return X + Width; } }
		public int Bottom { get { return Y + Height; } }

		public Size Size
		{
			get { return new Size(Width, Height); }
			set { Width = value.Width; Height = value.Height; }
		}

		/// <summary>
		/// The top-left corner.
		/// </summary>
		public Vector2D Position
		{
			get { return new Vector2D(X, Y); }
		}

		public Point Location
		{
			get { return new Point(X, Y); }
			set { X = value.X; Y = value.Y; }
		}

		/// <summary>
		/// True for a rectangle that was never set (negative width or height).
		/// </summary>
		public bool IsInvalid
		{
			get { return Width < 0 || Height < 0; }
		}

		public bool IsEmpty
		{
			// X and Y must be zero as well, so a zero-size rectangle at (5, 5) is not empty by
			// this test.
			get { return Width == 0 && Height == 0 && X == 0 && Y == 0; }
		}

		public bool Contains(int x, int y)
		{
			// Half-open on both axes: (0, 0, 10, 10) contains (9, 9) but not (10, 9).
			return x >= X && x < X + Width && y >= Y && y < Y + Height;
		}

		public bool Contains(Point p)
		{
			return Contains(p.X, p.Y);
		}

		public bool Contains(Vector2D p)
		{
			// The same half-open test with float coordinates: (9.5, 0) lies inside (0, 0, 10, 10),
			// and (10, 0) does not.
			return p.X >= X && p.X < X + Width && p.Y >= Y && p.Y < Y + Height;
		}

		public bool Contains(Rectangle r)
		{
			// True when r lies wholly inside, shared edges included, because Right and Bottom are
			// compared with <=.
			return r.X >= X && r.Y >= Y && r.Right <= Right && r.Bottom <= Bottom;
		}

		public static Rectangle Lerp(Rectangle from, Rectangle to, float amount)
		{
			// Each field is truncated toward zero by the int cast: X from 0 to 3 at 0.5 gives 1.5,
			// stored as 1.
			return new Rectangle(
				(int)(from.X + (to.X - from.X) * amount),
				(int)(from.Y + (to.Y - from.Y) * amount),
				(int)(from.Width + (to.Width - from.Width) * amount),
				(int)(from.Height + (to.Height - from.Height) * amount));
		}

		/// <summary>
		/// The same rectangle as the GL binding takes it.
		/// </summary>
		public RectangleF ToRectangleF()
		{
			return new RectangleF(this);
		}

		/// <summary>
		/// Copies all four fields into OpenTK's rectangle, so this struct can be passed where that
		/// type is expected.
		/// </summary>
		public static implicit operator OpenTK.Math.Rectangle(Rectangle r)
		{
			return new OpenTK.Math.Rectangle(r.X, r.Y, r.Width, r.Height);
		}

		public static bool operator ==(Rectangle a, Rectangle b) { return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(Rectangle a, Rectangle b) { return !(a == b); }
		public bool Equals(Rectangle other) { return this == other; }
		public override bool Equals(object obj) { return obj is Rectangle && this == (Rectangle)obj; }
		public override int GetHashCode() { return X ^ (Y << 8) ^ (Width << 16) ^ (Height << 24); }
		public override string ToString() { return "{X:" + X + " Y:" + Y + " Width:" + Width + " Height:" + Height + "}"; }
	}

	/// <summary>
	/// Float counterpart of Rectangle with the same half-open bounds, for positions that fall
	/// between pixels.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct RectangleF : IEquatable<RectangleF>
	{
		public float X;
		public float Y;
		public float Width;
		public float Height;

		public static readonly RectangleF Empty = new RectangleF(0, 0, 0, 0);

		public RectangleF(float x, float y, float width, float height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public RectangleF(Rectangle r) : this(r.X, r.Y, r.Width, r.Height) { }

		/// <summary>
		/// The smallest whole-pixel rectangle that covers this one.
		/// </summary>
		public Rectangle ToRectangle()
		{
			// Floor on the left and top and Ceiling on the right and bottom round outward: (0.5,
			// 1.2, 2, 0.5) has right 2.5 and bottom 1.7, giving (0, 1, 3, 1).
			var left = (int)System.Math.Floor(X);
			var top = (int)System.Math.Floor(Y);
			return new Rectangle(left, top, (int)System.Math.Ceiling(Right) - left, (int)System.Math.Ceiling(Bottom) - top);
		}

		public float Left { get { return X; } }
		public float Top { get { return Y; } }
		public float Right { get { return X + Width; } }
		public float Bottom { get { return Y + Height; } }

		public bool Contains(float x, float y)
		{
			return x >= X && x < X + Width && y >= Y && y < Y + Height;
		}

		public bool Contains(Vector2D p)
		{
			return Contains(p.X, p.Y);
		}

		/// <summary>
		/// True when the two rectangles overlap by a non-empty area.
		/// </summary>
		public static bool Intersecting(ref RectangleF a, ref RectangleF b)
		{
			// Strict comparisons mean that rectangles which only share an edge do not intersect:
			// for (0, 0, 10, 10) and (10, 0, 5, 5) the test b.X < 10 fails.
			return b.X < a.X + a.Width && a.X < b.X + b.Width && b.Y < a.Y + a.Height && a.Y < b.Y + b.Height;
		}

		/// <summary>
		/// Axis-aligned bounds of rect placed at position, moved by -origin and transformed by the
		/// matrix around the position.
		/// </summary>
		public static void BoundingRectangle(Vector2D position, Vector2D origin, Rectangle rect, Matrix2D transform, out RectangleF result)
		{
			// Corners are taken relative to origin, so the matrix turns the rectangle around that
			// point before position is added.
			float x0 = rect.X - origin.X, y0 = rect.Y - origin.Y;
			float x1 = x0 + rect.Width, y1 = y0 + rect.Height;
			// The bounds start inverted so that the first corner sets them; all four corners are
			// always visited.
			float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			for (int i = 0; i < 4; i++)
			{
				// Bit 0 of i picks the x edge and bit 1 picks the y edge, so i = 0..3 visits each
				// corner once.
				var v = new Vector2D((i & 1) == 0 ? x0 : x1, (i & 2) == 0 ? y0 : y1);
				Matrix2D.Multiply(ref transform, ref v, out v);
				if (v.X < minX) minX = v.X;
				if (v.Y < minY) minY = v.Y;
				if (v.X > maxX) maxX = v.X;
				if (v.Y > maxY) maxY = v.Y;
			}
			// Example: rect (0, 0, 10, 20), origin (5, 10) and the quarter-turn matrix (0, -1, 1,
			// 0) map x in -5..5 and y in -10..10 to x in -10..10 and y in -5..5; at position (100,
			// 100) the result is (90, 95, 20, 10).
			result = new RectangleF(position.X + minX, position.Y + minY, maxX - minX, maxY - minY);
		}

		/// <summary>
		/// The same computation as the overload above, with every argument passed by reference so
		/// the structs are not copied for the call.
		/// </summary>
		public static void BoundingRectangle(ref Vector2D position, ref Vector2D origin, ref Rectangle rect, ref Matrix2D transform, out RectangleF result)
		{
			float x0 = rect.X - origin.X, y0 = rect.Y - origin.Y;
			float x1 = x0 + rect.Width, y1 = y0 + rect.Height;
			float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
			for (int i = 0; i < 4; i++)
			{
				var v = new Vector2D((i & 1) == 0 ? x0 : x1, (i & 2) == 0 ? y0 : y1);
				Matrix2D.Multiply(ref transform, ref v, out v);
				if (v.X < minX) minX = v.X;
				if (v.Y < minY) minY = v.Y;
				if (v.X > maxX) maxX = v.X;
				if (v.Y > maxY) maxY = v.Y;
			}
			result = new RectangleF(position.X + minX, position.Y + minY, maxX - minX, maxY - minY);
		}

		public static bool operator ==(RectangleF a, RectangleF b) { return a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height; }
		public static bool operator !=(RectangleF a, RectangleF b) { return !(a == b); }
		public bool Equals(RectangleF other) { return this == other; }
		public override bool Equals(object obj) { return obj is RectangleF && this == (RectangleF)obj; }
		public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() << 2) ^ (Width.GetHashCode() << 4) ^ (Height.GetHashCode() << 6); }
		public override string ToString() { return "{X:" + X + " Y:" + Y + " Width:" + Width + " Height:" + Height + "}"; }
	}
}
