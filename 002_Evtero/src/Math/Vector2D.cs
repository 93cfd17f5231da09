/*
 * Vector2D and Vector3D are plain float structs whose fields lie in memory in declaration order.
 * Vector2D offers its arithmetic three ways: value-returning statics, operators, and ref/out
 * statics that write into a caller-supplied result. In the component-wise ref/out forms each
 * output component is computed from the matching input components, so the result may be one of the
 * inputs. Normalize and Lerp build on Length and plain component arithmetic; Vector3D only stores
 * and prints its values.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero
{
	/// <summary>
	/// Two-component float vector; the ref/out statics let hot paths work on fields in place.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Vector2D : IEquatable<Vector2D>
	{
		public float X;
		public float Y;

		public static readonly Vector2D Zero = new Vector2D(0, 0);
		public static readonly Vector2D One = new Vector2D(1, 1);

		/// <summary>
		/// Lerp as a delegate stored once, for callers that take an interpolation function.
		/// </summary>
		public static readonly Func<Vector2D, Vector2D, float, Vector2D> LinearInterpolationDelegate = Lerp;

		public Vector2D(Point point) : this(point.X, point.Y)
		{
		}

		public Vector2D(float x, float y)
		{
			X = x;
			Y = y;
		}

		public float Length()
		{
			// Squares are summed in float, and the root is taken in double and cast back, so (3,4)
			// gives 5.
			return (float)System.Math.Sqrt(X * X + Y * Y);
		}

		public static float Distance(Vector2D a, Vector2D b)
		{
			float dx = a.X - b.X, dy = a.Y - b.Y;
			return (float)System.Math.Sqrt(dx * dx + dy * dy);
		}

		public static Vector2D Add(Vector2D a, Vector2D b)
		{
			return new Vector2D(a.X + b.X, a.Y + b.Y);
		}

		public static void Add(ref Vector2D a, ref Vector2D b, out Vector2D result)
		{
			result.X = a.X + b.X;
			result.Y = a.Y + b.Y;
		}

		public static Vector2D Subtract(Vector2D a, Vector2D b)
		{
			return new Vector2D(a.X - b.X, a.Y - b.Y);
		}

		public static void Subtract(ref Vector2D a, ref Vector2D b, out Vector2D result)
		{
			result.X = a.X - b.X;
			result.Y = a.Y - b.Y;
		}

		public static Vector2D Multiply(Vector2D a, float s)
		{
			return new Vector2D(a.X * s, a.Y * s);
		}

		public static void Multiply(ref Vector2D a, float s, out Vector2D result)
		{
			result.X = a.X * s;
			result.Y = a.Y * s;
		}

		public static void Multiply(ref Vector2D a, ref Vector2D b, out Vector2D result)
		{
			result.X = a.X * b.X;
			result.Y = a.Y * b.Y;
		}

		/// <summary>
		/// A zero vector stays zero.
		/// </summary>
		public static void Normalize(ref Vector2D a, out Vector2D result)
		{
			float l = a.Length();
			// Dividing by a zero length would give NaN components; for any other length, (3,4)
			// becomes (0.6,0.8).
			if (l == 0) result = Zero;
			else
			{
				result.X = a.X / l;
				result.Y = a.Y / l;
			}
		}

		public static Vector2D Normalize(Vector2D a)
		{
			Vector2D r;
			Normalize(ref a, out r);
			return r;
		}

		public static Vector2D Lerp(Vector2D from, Vector2D to, float amount)
		{
			// Amount is not clamped: 0 gives from, 1 gives to, and other values extrapolate; from
			// (0,0) to (10,4) at 0.5 gives (5,2).
			return new Vector2D(from.X + (to.X - from.X) * amount, from.Y + (to.Y - from.Y) * amount);
		}

		/// <summary>
		/// Point at t of the cubic Bezier curve through p0 with control points p1, p2 and end p3.
		/// </summary>
		public static void CubicBezieInterpolation(ref Vector2D p0, ref Vector2D p1, ref Vector2D p2, ref Vector2D p3, float t, out Vector2D result)
		{
			float u = 1 - t;
			// Bernstein weights, which sum to 1. At t=0.5, u=0.5, so a=0.125, b=0.375, c=0.375 and
			// d=0.125; t=0 returns p0 and t=1 returns p3.
			float a = u * u * u, b = 3 * u * u * t, c = 3 * u * t * t, d = t * t * t;
			result.X = a * p0.X + b * p1.X + c * p2.X + d * p3.X;
			result.Y = a * p0.Y + b * p1.Y + c * p2.Y + d * p3.Y;
		}

		public static Vector2D operator +(Vector2D a, Vector2D b) { return new Vector2D(a.X + b.X, a.Y + b.Y); }
		public static Vector2D operator -(Vector2D a, Vector2D b) { return new Vector2D(a.X - b.X, a.Y - b.Y); }
		public static Vector2D operator -(Vector2D a) { return new Vector2D(-a.X, -a.Y); }
		public static Vector2D operator *(Vector2D a, float s) { return new Vector2D(a.X * s, a.Y * s); }
		public static Vector2D operator *(float s, Vector2D a) { return new Vector2D(a.X * s, a.Y * s); }
		/// <summary>
		/// Component-wise product, not a dot product: (2,3)*(4,5) is (8,15).
		/// </summary>
		public static Vector2D operator *(Vector2D a, Vector2D b) { return new Vector2D(a.X * b.X, a.Y * b.Y); }
		public static Vector2D operator /(Vector2D a, float s) { return new Vector2D(a.X / s, a.Y / s); }
		public static Vector2D operator /(Vector2D a, Vector2D b) { return new Vector2D(a.X / b.X, a.Y / b.Y); }
		/// <summary>
		/// Exact float comparison, so a vector with a NaN component is unequal even to itself.
		/// </summary>
		public static bool operator ==(Vector2D a, Vector2D b) { return a.X == b.X && a.Y == b.Y; }
		public static bool operator !=(Vector2D a, Vector2D b) { return !(a == b); }

		public bool Equals(Vector2D other) { return this == other; }
		public override bool Equals(object obj) { return obj is Vector2D && this == (Vector2D)obj; }
		/// <summary>
		/// Shifting Y's hash keeps (1,2) and (2,1) from always sharing a hash, as a plain XOR
		/// would.
		/// </summary>
		public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() << 1); }
		public override string ToString() { return "{X:" + X + " Y:" + Y + "}"; }
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Vector3D
	{
		public float X;
		public float Y;
		public float Z;

		public static readonly Vector3D Zero = new Vector3D(0, 0, 0);

		public Vector3D(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public override string ToString() { return "{X:" + X + " Y:" + Y + " Z:" + Z + "}"; }
	}
}
