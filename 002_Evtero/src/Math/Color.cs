/*
 * Holds colours in two forms: a packed byte colour and a float colour whose channels may leave
 * 0..1 while maths is done on them. Float values become bytes only through ToByte, which clamps to
 * 0..1 and rounds, so ColorF.ToColor and the float Color constructor give the same result.
 * ColorF(Color) goes the other way by dividing each channel by 255. Both types offer channel-wise
 * interpolation, also held as ready-made Func delegates, and channel-by-channel arithmetic with
 * equality on all four channels.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero
{
	/// <summary>
	/// 32-bit colour, one byte a channel in R, G, B, A order (the vertex layout's byte order).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct Color : IEquatable<Color>
	{
		/// <summary>
		/// Under sequential layout the field order is the memory order, so reordering these fields
		/// changes the bytes.
		/// </summary>
		public byte R;
		public byte G;
		public byte B;
		public byte A;

		public static readonly Color White = new Color(255, 255, 255, 255);
		public static readonly Color Black = new Color(0, 0, 0, 255);
		public static readonly Color Transparent = new Color(0, 0, 0, 0);

		/// <summary>
		/// Lerp as a delegate built once, for code that takes an interpolation function.
		/// </summary>
		public static readonly Func<Color, Color, float, Color> LinearInterpolationDelegate = Lerp;

		public Color(byte r, byte g, byte b, byte a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}

		/// <summary>
		/// Callers pass values in 0..255; the byte casts do no clamping.
		/// </summary>
		public Color(int r, int g, int b, int a)
			: this((byte)r, (byte)g, (byte)b, (byte)a)
		{
		}

		public Color(float r, float g, float b, float a)
			: this(ToByte(r), ToByte(g), ToByte(b), ToByte(a))
		{
		}

		/// <summary>
		/// Clamps to 0..1, then scales and rounds half up: 0.5 gives 127.5 + 0.5 = 128, and -0.2
		/// gives 0.
		/// </summary>
		internal static byte ToByte(float v)
		{
			if (v <= 0) return 0;
			if (v >= 1) return 255;
			return (byte)(v * 255 + 0.5f);
		}

		/// <summary>
		/// Each channel is computed in float and truncated by the byte cast: from 0 to 255 at 0.5
		/// gives 127.5, stored as 127.
		/// </summary>
		public static Color Lerp(Color from, Color to, float amount)
		{
			return new Color(
				(byte)(from.R + (to.R - from.R) * amount),
				(byte)(from.G + (to.G - from.G) * amount),
				(byte)(from.B + (to.B - from.B) * amount),
				(byte)(from.A + (to.A - from.A) * amount));
		}

		/// <summary>
		/// Channel by channel, saturating at 255.
		/// </summary>
		public static Color operator +(Color a, Color b)
		{
			// The sums are ints, so they can pass 255 before Min caps them: 200 + 100 gives 255.
			return new Color(System.Math.Min(255, a.R + b.R), System.Math.Min(255, a.G + b.G), System.Math.Min(255, a.B + b.B), System.Math.Min(255, a.A + b.A));
		}

		/// <summary>
		/// Channel by channel, as fractions of 255: white leaves a colour as it is.
		/// </summary>
		public static Color operator *(Color a, Color b)
		{
			// Integer division truncates: 128 * 128 / 255 gives 64 (from 64.25), while x * 255 /
			// 255 returns x exactly.
			return new Color(a.R * b.R / 255, a.G * b.G / 255, a.B * b.B / 255, a.A * b.A / 255);
		}

		public static bool operator ==(Color a, Color b) { return a.R == b.R && a.G == b.G && a.B == b.B && a.A == b.A; }
		public static bool operator !=(Color a, Color b) { return !(a == b); }
		public bool Equals(Color other) { return this == other; }
		public override bool Equals(object obj) { return obj is Color && this == (Color)obj; }
		/// <summary>
		/// Each channel fills its own byte of the int, so two different colours never share a hash.
		/// </summary>
		public override int GetHashCode() { return R | (G << 8) | (B << 16) | (A << 24); }
		public override string ToString() { return "{R:" + R + " G:" + G + " B:" + B + " A:" + A + "}"; }
	}

	/// <summary>
	/// Float colour, channels nominally 0..1 but not clamped, so it can carry offsets and deltas.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ColorF : IEquatable<ColorF>
	{
		public float R;
		public float G;
		public float B;
		public float A;

		public static readonly ColorF White = new ColorF(1, 1, 1, 1);
		public static readonly ColorF Transparent = new ColorF(0, 0, 0, 0);

		public static readonly Func<ColorF, ColorF, float, ColorF> LinearInterpolationDelegate = Lerp;

		public ColorF(float r, float g, float b, float a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}

		/// <summary>
		/// This undoes ToColor for every byte: 100 / 255, scaled back by 255 and rounded, is 100
		/// again.
		/// </summary>
		public ColorF(Color c)
			: this(c.R / 255f, c.G / 255f, c.B / 255f, c.A / 255f)
		{
		}

		/// <summary>
		/// Out-of-range channels clamp through ToByte: (1.2, 0.5, -0.1, 1) becomes (255, 128, 0,
		/// 255).
		/// </summary>
		public Color ToColor()
		{
			return new Color(R, G, B, A);
		}

		public static ColorF Lerp(ColorF from, ColorF to, float amount)
		{
			return new ColorF(from.R + (to.R - from.R) * amount, from.G + (to.G - from.G) * amount,
				from.B + (to.B - from.B) * amount, from.A + (to.A - from.A) * amount);
		}

		public static void Add(ref ColorF a, ref ColorF b, out ColorF result)
		{
			result = new ColorF(a.R + b.R, a.G + b.G, a.B + b.B, a.A + b.A);
		}

		public static void Sub(ref ColorF a, ref ColorF b, out ColorF result)
		{
			result = new ColorF(a.R - b.R, a.G - b.G, a.B - b.B, a.A - b.A);
		}

		public static void Multiply(ref ColorF a, ref ColorF b, out ColorF result)
		{
			result = new ColorF(a.R * b.R, a.G * b.G, a.B * b.B, a.A * b.A);
		}

		public static void Multiply(ref ColorF a, float s, out ColorF result)
		{
			result = new ColorF(a.R * s, a.G * s, a.B * s, a.A * s);
		}

		public static void Divide(ref ColorF a, float s, out ColorF result)
		{
			result = new ColorF(a.R / s, a.G / s, a.B / s, a.A / s);
		}

		public static ColorF operator +(ColorF a, ColorF b) { return new ColorF(a.R + b.R, a.G + b.G, a.B + b.B, a.A + b.A); }
		public static ColorF operator *(ColorF a, ColorF b) { return new ColorF(a.R * b.R, a.G * b.G, a.B * b.B, a.A * b.A); }

		public static bool operator ==(ColorF a, ColorF b) { return a.R == b.R && a.G == b.G && a.B == b.B && a.A == b.A; }
		public static bool operator !=(ColorF a, ColorF b) { return !(a == b); }
		public bool Equals(ColorF other) { return this == other; }
		public override bool Equals(object obj) { return obj is ColorF && this == (ColorF)obj; }
		public override int GetHashCode() { return R.GetHashCode() ^ (G.GetHashCode() << 1) ^ (B.GetHashCode() << 2) ^ (A.GetHashCode() << 3); }
		public override string ToString() { return "{R:" + R + " G:" + G + " B:" + B + " A:" + A + "}"; }
	}
}
