// Stands in for Haxe's haxe.IMap<K,V> interface on the C# target (with its untyped base and the IMap__Statics_ cast helper).
namespace haxe
{
	public interface IMap : haxe.lang.IHxObject
	{
		object haxe_IMap_cast<K_c, V_c>();
	}

	public interface IMap<K, V> : IMap
	{
		haxe.lang.Null<V> @get(K k);
		void @set(K k, V v);
		bool exists(K k);
		bool @remove(K k);
		object keys();
		object iterator();
	}

	public class IMap__Statics_
	{
		public static object __hx_cast<K_c_c, V_c_c>(IMap me)
		{
			return me != null ? me.haxe_IMap_cast<K_c_c, V_c_c>() : null;
		}
	}
}
