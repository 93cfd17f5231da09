/*
 * Untyped interfaces of generic Lazy and Tuple2, each with one cast method taking the wanted type
 * arguments.
 */
namespace momo.lang
{
	public interface Lazy : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_lang_Lazy_cast<T_c>();
		
	}
	
	
	public interface Tuple2 : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_lang_Tuple2_cast<T1_c, T2_c>();
		
	}
}
