// Stands in for haxe.lang.Null<T> of the Haxe C# runtime: an optional value type (Haxe's Null<Int>, Null<Bool>...).
namespace haxe.lang
{
	public struct Null<T>
	{
		public readonly T value;
		public readonly bool hasValue;

		public Null(T v, bool hasValue)
		{
			if (hasValue && v == null) hasValue = false;
			this.value = v;
			this.hasValue = hasValue;
		}

		/// <summary>The optional value of a dynamic value: null gives no value, numbers are converted.</summary>
		public static Null<D> ofDynamic<D>(object obj)
		{
			if (obj == null || obj == Runtime.undefined) return new Null<D>(default(D), false);
			if (obj is Null<D> n) return n;
			return new Null<D>(Runtime.genericCast<D>(obj), true);
		}

		public object toDynamic()
		{
			return this.hasValue ? (object)this.value : null;
		}

		public override string ToString()
		{
			return this.hasValue ? Runtime.toString(this.value) : "null";
		}
	}
}
