/*
 * Keeps values in a StringMap and exposes float keys through a small dynamic iterator. __hx_cast
 * reaches the cast method through the untyped interface. With matching type arguments that method
 * returns this object; otherwise it returns an empty-constructed map whose _map is the inner
 * StringMap cast the same way.
 */
namespace momo.system
{
	/// <summary>
	/// A map with float keys (player ids), stored in a StringMap under the key's Std.string.
	/// keys() gives the stored names parsed back to floats; iterator() gives the values.
	/// </summary>
	public class FloatMap<T> : global::haxe.lang.HxObject, global::momo.system.FloatMap
	{
		public FloatMap(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public FloatMap()
		{
			global::momo.system.FloatMap<object>.__hx_ctor_momo_system_FloatMap<T>(this);
		}
		
		
		public static void __hx_ctor_momo_system_FloatMap<T_c>(global::momo.system.FloatMap<T_c> __temp_me1)
		{
			__temp_me1._map = new global::haxe.ds.StringMap<T_c>();
		}
		
		
		public static object __hx_cast<T_c_c>(global::momo.system.FloatMap me)
		{
			return ( (( me != null )) ? (me.momo_system_FloatMap_cast<T_c_c>()) : default(object) );
		}
		
		
		public virtual object momo_system_FloatMap_cast<T_c>()
		{
			if (global::haxe.lang.Runtime.eq(typeof(T), typeof(T_c)))
			{
				return this;
			}
			
			global::momo.system.FloatMap<T_c> new_me = new global::momo.system.FloatMap<T_c>(global::haxe.lang.EmptyObject.EMPTY);
			// The inner StringMap goes through its own __hx_cast for the new value type.
			new_me._map = global::haxe.ds.StringMap<object>.__hx_cast<T_c>(this._map);
			return new_me;
		}
		
		
		public global::haxe.ds.StringMap<T> _map;
		
		public object keys()
		{
			object i = new global::haxe.ds._StringMap.StringMapKeyIterator<T>(this._map);
			// The returned object pairs the string-key iterator's own hasNext with a next function
			// that parses each key; the two hashes are the field hashes of hasNext and next.
			return new global::haxe.lang.DynamicObject(new int[]{407283053, 1224901875}, new object[]{((global::haxe.lang.Function) (global::haxe.lang.Runtime.getField(i, "hasNext", 407283053, true)) ), new global::momo.system.FloatMap_keys_Fun(i)}, new int[]{}, new double[]{});
		}
		
		
		public object iterator()
		{
			return new global::haxe.ds._StringMap.StringMapValueIterator<T>(this._map);
		}
		
		
	}
	
	
	public class FloatMap_keys_Fun : global::haxe.lang.Function
	{
		public FloatMap_keys_Fun(object i) : base(0, 0)
		{
			this.i = i;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// Each call advances the inner iterator and parses its string, so a stored name "12.5"
			// comes back as 12.5.
			return global::Std.parseFloat(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.callField(this.i, "next", 1224901875, default(global::Array))));
		}
		
		
		public object i;
		
	}
	
	
	public interface FloatMap : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object momo_system_FloatMap_cast<T_c>();
		
	}
}
