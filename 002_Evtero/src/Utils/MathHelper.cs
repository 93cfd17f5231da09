/*
 * Small numeric helpers: interpolation delegates for float, int and bool, degree-to-radian
 * conversion, float trig, rounding, clamping and bit tests.
 */
using System;

namespace Evtero.Utils
{
	public static class MathHelper
	{
		public static readonly Func<float, float, float, float> LinearFloatInterpolationDelegate = (from, to, amount) => from + (to - from) * amount;
		/// <summary>
		/// The cast truncates toward zero: from 0 to 5 at amount 0.5 gives 2.5, which becomes 2.
		/// </summary>
		public static readonly Func<int, int, float, int> LinearIntInterpolationDelegate = (from, to, amount) => (int)(from + (to - from) * amount);
		/// <summary>
		/// A bool switches to the end value when the amount reaches its end.
		/// </summary>
		public static readonly Func<bool, bool, float, bool> LinearBoolInterpolationDelegate = (from, to, amount) => amount >= 1f ? to : from;

		public static float ToRadians(float degrees)
		{
			return degrees * (float)(Math.PI / 180.0);
		}

		public static float Sin(float radians)
		{
			return (float)Math.Sin(radians);
		}

		public static float Cos(float radians)
		{
			return (float)Math.Cos(radians);
		}

		public static int Round(float value)
		{
			// Math.Round rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
			return (int)Math.Round(value);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static double Clamp(double value, double min, double max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static int Clamp(int value, int min, int max)
		{
			return value < min ? min : (value > max ? max : value);
		}

		public static bool IsPowerOfTwo(int value)
		{
			// value & (value - 1) clears the lowest set bit, so the result is zero only when a
			// single bit is set: 8 & 7 = 0, but 6 & 5 = 4.
			return value > 0 && (value & (value - 1)) == 0;
		}

		/// <summary>
		/// Position of the highest set bit: BitPos(1) = 0, BitPos(2) = 1, BitPos(8) = 3.
		/// </summary>
		public static int BitPos(int value)
		{
			// Starting at -1 makes BitPos(0) return -1; for 5, the value goes 2, 1, 0 and pos ends
			// at 2.
			int pos = -1;
			while (value != 0)
			{
				value >>= 1;
				pos++;
			}
			return pos;
		}
	}
}
