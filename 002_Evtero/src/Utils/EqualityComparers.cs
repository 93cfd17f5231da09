using System;
using System.Collections.Generic;
using System.Reflection;

namespace Evtero.Utils
{
	/// <summary>
	/// Throws on a null x.
	/// </summary>
	public class StringEqualityComparer : IEqualityComparer<string>
	{
		public bool Equals(string x, string y)
		{
			return x.Equals(y);
		}

		public int GetHashCode(string obj)
		{
			return obj.GetHashCode();
		}
	}

	public class EqualityComparersFactory : IEqualityComparersFactory
	{
		public static IEqualityComparersFactory DefaultFactory = new EqualityComparersFactory();

		public IEqualityComparer<T> GetComparer<T>()
		{
			// Primitives use the framework default, which avoids boxing.
			if (typeof(T).GetTypeInfo().IsPrimitive)
			{
				return EqualityComparer<T>.Default;
			}

			if(typeof(T) == typeof(Vector2D))
			{
				// The cast is valid because the type check above ties T to the comparer's element
				// type.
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

			// Unknown types get null; callers must be ready for that.
			return null;
		}
	}
}
