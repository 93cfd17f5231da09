/*
 * Lets untyped code re-view the map under new type arguments.
 */
namespace momo.utils
{
	public interface ClassMap : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_utils_ClassMap_cast<K_c, V_c>();
		
	}
}
