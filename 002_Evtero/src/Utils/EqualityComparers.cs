/*
 * Maps a type to an IEqualityComparer. EqualityComparersFactory checks T in a fixed order:
 * primitive types get the default comparer, string and each listed geometry and color type get the
 * comparer instance from StaticSingleton, and any other type gets null. Each listed comparer
 * forwards to the value's own Equals and GetHashCode. Comparers<T> uses DefaultFactory to resolve
 * its comparer once per type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Evtero.Utils
{
	public class StringEqualityComparer : IEqualityComparer<string>
	{
		public bool Equals(string x, string y)
		{
			// string.Equals(string) compares ordinally and is case-sensitive.
			return x.Equals(y);
		}

		public int GetHashCode(string obj)
		{
			return obj.GetHashCode();
		}
	}

	public class Vector2EqualityComparer : IEqualityComparer<Vector2D>
	{
		public bool Equals(Vector2D x, Vector2D y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(Vector2D obj)
		{
			return obj.GetHashCode();
		}
	}

	public class SizeEqualityComparer : IEqualityComparer<Size>
	{
		public bool Equals(Size x, Size y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(Size obj)
		{
			return obj.GetHashCode();
		}
	}

	public class PointEqualityComparer : IEqualityComparer<Point>
	{
		public bool Equals(Point x, Point y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(Point obj)
		{
			return obj.GetHashCode();
		}
	}

	public class ColorEqualityComparer : IEqualityComparer<Color>
	{
		public bool Equals(Color x, Color y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(Color obj)
		{
			return obj.GetHashCode();
		}
	}

	public class ColorFEqualityComparer : IEqualityComparer<ColorF>
	{
		public bool Equals(ColorF x, ColorF y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(ColorF obj)
		{
			return obj.GetHashCode();
		}
	}

	public class RectangleEqualityComparer : IEqualityComparer<Rectangle>
	{
		public bool Equals(Rectangle x, Rectangle y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(Rectangle obj)
		{
			return obj.GetHashCode();
		}
	}

	public class EqualityComparersFactory : IEqualityComparersFactory
	{
		/// <summary>
		/// Because this is a public static field, assigning another factory changes what later
		/// lookups use. Comparers&lt;T&gt; reads it only when its own static field first
		/// initializes for each T.
		/// </summary>
		public static IEqualityComparersFactory DefaultFactory = new EqualityComparersFactory();

		public IEqualityComparer<T> GetComparer<T>()
		{
			// Primitive covers the built-in numeric types, bool, char, IntPtr and UIntPtr. Enums
			// and decimal are not primitive, so they fall through the checks below.
			if (typeof(T).GetTypeInfo().IsPrimitive)
			{
				return EqualityComparer<T>.Default;
			}

			if(typeof(T) == typeof(Vector2D))
			{
				// The cast is valid because typeof(T) has just been matched against this
				// comparer's type argument.
				return (IEqualityComparer<T>) StaticSingleton<Vector2EqualityComparer>.Instance;
			}
			if (typeof(T) == typeof(Size))
			{
				return (IEqualityComparer<T>) StaticSingleton<SizeEqualityComparer>.Instance;
			}
			if (typeof(T) == typeof(Point))
			{
				return (IEqualityComparer<T>)StaticSingleton<PointEqualityComparer>.Instance;
			}
			if (typeof(T) == typeof(Color))
			{
				return (IEqualityComparer<T>) StaticSingleton<ColorEqualityComparer>.Instance;
			}
			if (typeof(T) == typeof(ColorF))
			{
				return (IEqualityComparer<T>) StaticSingleton<ColorFEqualityComparer>.Instance;
			}
			if (typeof(T) == typeof(Rectangle))
			{
				return (IEqualityComparer<T>)StaticSingleton<RectangleEqualityComparer>.Instance;
			}
			if (typeof(T) == typeof(string))
			{
				return (IEqualityComparer<T>)StaticSingleton<StringEqualityComparer>.Instance;
			}

			return null;
		}
	}
}
