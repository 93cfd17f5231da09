using System.Runtime.InteropServices;

namespace Evtero
{
	/// <summary>
	/// 2x2 linear part of a 2D transform (rotation, skew, scale); translation is kept apart as a
	/// world position. A vector is transformed as a column: (M11 x + M12 y, M21 x + M22 y).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Matrix2D
	{
		public float M11;
		public float M12;
		public float M21;
		public float M22;

		public static readonly Matrix2D Identity = new Matrix2D(1, 0, 0, 1);

		public Matrix2D(float m11, float m12, float m21, float m22)
		{
			M11 = m11;
			M12 = m12;
			M21 = m21;
			M22 = m22;
		}

		public float Determinant()
		{
			return M11 * M22 - M12 * M21;
		}

		/// <summary>
		/// Rotation of the X axis by skewX and of the Y axis by skewY (radians); equal values give
		/// a plain rotation.
		/// </summary>
		public static void CreateSkew(float skewX, float skewY, out Matrix2D result)
		{
			float cx = (float)System.Math.Cos(skewX), sx = (float)System.Math.Sin(skewX);
			float cy = (float)System.Math.Cos(skewY), sy = (float)System.Math.Sin(skewY);
			result.M11 = cx;
			result.M21 = sx;
			result.M12 = -sy;
			result.M22 = cy;
		}

		/// <summary>
		/// Scales the matrix's X column by scale.X and its Y column by scale.Y, in place.
		/// </summary>
		public static void Scale(ref Matrix2D matrix, ref Vector2D scale)
		{
			matrix.M11 *= scale.X;
			matrix.M21 *= scale.X;
			matrix.M12 *= scale.Y;
			matrix.M22 *= scale.Y;
		}

		public static void Multiply(ref Matrix2D a, ref Matrix2D b, out Matrix2D result)
		{
			float m11 = a.M11 * b.M11 + a.M12 * b.M21;
			float m12 = a.M11 * b.M12 + a.M12 * b.M22;
			float m21 = a.M21 * b.M11 + a.M22 * b.M21;
			float m22 = a.M21 * b.M12 + a.M22 * b.M22;
			result.M11 = m11;
			result.M12 = m12;
			result.M21 = m21;
			result.M22 = m22;
		}

		public static void Multiply(ref Matrix2D m, ref Vector2D v, out Vector2D result)
		{
			float x = m.M11 * v.X + m.M12 * v.Y;
			float y = m.M21 * v.X + m.M22 * v.Y;
			result.X = x;
			result.Y = y;
		}

		/// <summary>
		/// Inverse of m given its determinant det (callers check det != 0 first).
		/// </summary>
		public static void Invert(float det, ref Matrix2D m, out Matrix2D result)
		{
			float inv = 1f / det;
			float m11 = m.M22 * inv, m12 = -m.M12 * inv, m21 = -m.M21 * inv, m22 = m.M11 * inv;
			result.M11 = m11;
			result.M12 = m12;
			result.M21 = m21;
			result.M22 = m22;
		}
	}
}
