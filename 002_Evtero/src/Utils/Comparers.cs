/*
 * Supplies equality predicates for a type T. Comparers<T> takes one comparer per T from
 * EqualityComparersFactory.DefaultFactory and exposes constant true and false checks plus equal
 * and not-equal checks, both as methods and as delegates built once. ComparableEquality treats two
 * wrapped values as equal when CompareTo returns 0.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Utils
{
	public class ComparableEquality<T> : IEquatable<ComparableEquality<T>> where T : IComparable
	{
		public T Value;
		public bool Equals(ComparableEquality<T> other)
		{
			return Value.CompareTo(other.Value) == 0;
		}
	}

	public static class Comparers<T>
	{
		/// <summary>
		/// Resolved once for each closed T, when the type initializes. For types the factory does
		/// not handle, this is null.
		/// </summary>
		private static readonly IEqualityComparer<T> Comparer = EqualityComparersFactory.DefaultFactory.GetComparer<T>();

		public static bool Never(T t1, T t2)
		{
			return false;
		}

		public static bool Always(T t1, T t2)
		{
			return true;
		}

		public static bool Equals(T t1, T t2)
		{
			return Comparer.Equals(t1, t2);
		}

		public static bool NotEqual(T t1, T t2)
		{
			return !Comparer.Equals(t1, t2);
		}

		public static readonly Func<T, T, bool> NeverDelegate = Never;
		public static readonly Func<T, T, bool> AlwaysDelegate = Always;
		public static readonly Func<T, T, bool> EqualsDelegate = Equals;
		public static readonly Func<T, T, bool> NotEqualDelegate = NotEqual;

	}
}
