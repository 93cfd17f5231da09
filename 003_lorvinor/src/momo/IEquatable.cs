namespace momo
{
	/// <summary>
	/// Value equality; the untyped interface is what the generated code tests and casts to.
	/// </summary>
	public interface IEquatable<T> : global::momo.IEquatable
	{
		bool equals(object other);
		
	}
	
	
	public interface IEquatable : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_IEquatable_cast<T_c>();
		
	}
	
	
	public interface IComparable<T> : global::momo.IComparable
	{
	}
	
	
	public interface IComparable : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_IComparable_cast<T_c>();
		
	}
	
	
	public interface IEqualityComparer : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_IEqualityComparer_cast<T_c>();
		
	}
}
