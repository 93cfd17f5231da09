// Stands in for haxe.lang.Enum of the Haxe C# runtime: the base of enums compiled from Haxe (a case is its index).
namespace haxe.lang
{
	public abstract class Enum
	{
		public readonly int index;

		public Enum(int index)
		{
			this.index = index;
		}

		public virtual string getTag()
		{
			return this.index.ToString();
		}

		public virtual global::Array<object> getParams()
		{
			return new global::Array<object>();
		}

		public override string ToString()
		{
			return this.getTag();
		}
	}
}
