namespace momo.cs._CsList
{
	/// <summary>
	/// A growable list, held as a Haxe array.
	/// </summary>
	public sealed class CsList_Impl_
	{
		public static global::Array<T> _new<T>(global::haxe.lang.Null<int> capacity)
		{
			return new global::Array<T>();
		}
		
		
	}
}
