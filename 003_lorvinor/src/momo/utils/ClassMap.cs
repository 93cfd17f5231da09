/*
 * Maps class objects to values by storing each entry under the class's name in a string map. get,
 * set, exists and remove convert the key from a System.Type to its class name through
 * Type.getClassName before touching the inner map. keys reverses that step, resolving each stored
 * name back into a class as it iterates. The cast methods either return this instance or build a
 * new one with different type arguments by copying fields.
 */
using global::haxe.lang;

namespace momo.utils
{
	public class ClassMap<K, V> : global::haxe.lang.HxObject, ClassMap, global::haxe.IMap<K, V>, global::haxe.lang.IGenericObject
	{
		/// <summary>
		/// The backing store. Keys are class names, never the Type objects themselves.
		/// </summary>
		public global::haxe.ds.StringMap<V> h;
		
		public ClassMap(global::haxe.lang.EmptyObject empty)
		{
		}
		
		public ClassMap()
		{
			unchecked
			{
				{
					// The static initializer is reached through the object-typed generic class but
					// is called with this instance's own K and V.
					global::momo.utils.ClassMap<object, object>.__hx_ctor_momo_utils_ClassMap<K, V>(((global::momo.utils.ClassMap<K, V>) (this) ));
				}
			}
		}
		
		
		public static   void __hx_ctor_momo_utils_ClassMap<K_c, V_c>(global::momo.utils.ClassMap<K_c, V_c> __temp_me146)
		{
			unchecked
			{
				__temp_me146.h = new global::haxe.ds.StringMap<V_c>();
			}
		}
		
		
		public static  new object __hx_cast<K_c_c, V_c_c>(global::momo.utils.ClassMap me)
		{
			// A null map stays null. Otherwise the instance does its own conversion.
			return me == null ? null : me.momo_utils_ClassMap_cast<K_c_c, V_c_c>() ;
		}
		
		
		public static new object __hx_createEmpty()
		{
			unchecked
			{
				return new global::momo.utils.ClassMap<object, object>(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			unchecked
			{
				return new global::momo.utils.ClassMap<object, object>();
			}
		}
		
		
		public virtual   object momo_utils_ClassMap_cast<K_c, V_c>()
		{
			unchecked
			{
				// When both type arguments already match, the same instance is returned and no
				// copy is made.
				if (( ( global::haxe.lang.Runtime.eq(typeof(K), typeof(K_c)) && global::haxe.lang.Runtime.eq(typeof(V), typeof(V_c)) ) )) {
					return this;
				}
				// Otherwise a new map is created through the empty-object constructor, so its
				// fields start unset until the loop below fills them.
				global::momo.utils.ClassMap<K_c, V_c> cm = new global::momo.utils.ClassMap<K_c, V_c>(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
				global::Array<object> fields = global::Reflect.fields(this);
				int index = 0;
				while (( index < fields.length )) {
					string fname = global::haxe.lang.Runtime.toString(fields[index++]);
					// Each reflected field, including the inner map, is written into the new
					// instance through its dynamic setter.
					global::Reflect.setField(cm, ((string) (fname) ), global::Reflect.@field(this, ((string) (fname) )));
				}
				return ((object) (cm) );
			}
		}
		
		
		public virtual   object haxe_IMap_cast<K_c, V_c>()
		{
			unchecked
			{
				return this.momo_utils_ClassMap_cast<K_c, V_c>();
			}
		}
		
		
		public  global::haxe.lang.Null<V> @get(K k)
		{
			// The key is cast to System.Type, so a key that is not a Type throws an
			// InvalidCastException here.
			return this.h.@get(global::Type.getClassName(((global::System.Type) (((object) (k) )) )));
		}
		
		
		public  void @set(K k, V v)
		{
			// The value is stored under the class name. Setting the same class again overwrites
			// the earlier value.
			this.h.@set(global::Type.getClassName(((global::System.Type) (((object) (k) )) )), global::haxe.lang.Runtime.genericCast<V>(((object) (v) )));
		}
		
		
		public  bool exists(K k)
		{
			return this.h.exists(global::Type.getClassName(((global::System.Type) (((object) (k) )) )));
		}
		
		
		public  bool @remove(K k)
		{
			// Returns the inner map's result for the class name, so the map decides what a missing
			// key returns.
			return this.h.@remove(global::Type.getClassName(((global::System.Type) (((object) (k) )) )));
		}
		
		
		public  object keys()
		{
			object i = ((object) (((global::haxe.ds._StringMap.StringMapKeyIterator<V>) (new global::haxe.ds._StringMap.StringMapKeyIterator<V>(this.h)) )) );
			// Wraps the name iterator in a dynamic object with hasNext and next members. hasNext
			// is taken directly from the inner iterator, and next is replaced by a function that
			// turns each name back into a class.
			return ((object) (new global::haxe.lang.DynamicObject(new int[]{407283053, 1224901875}, new object[]{((global::haxe.lang.Function) (global::haxe.lang.Runtime.getField(i, "hasNext", 407283053, true)) ), ((global::haxe.lang.Function) (((global::momo.utils.ClassMap_keys_31__Fun<K>) (new global::momo.utils.ClassMap_keys_31__Fun<K>(((object) (i) ))) )) )}, new int[]{}, new double[]{})) );
		}
		
		
		public  object iterator()
		{
			// Values are iterated directly from the inner map, with no key conversion.
			return ((object) (((global::haxe.ds._StringMap.StringMapValueIterator<V>) (new global::haxe.ds._StringMap.StringMapValueIterator<V>(this.h)) )) );
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 104:
				{
					// Assigning h dynamically casts the incoming map to this instance's value
					// type.
					this.h = ((global::haxe.ds.StringMap<V>) (global::haxe.ds.StringMap<object>.__hx_cast<V>(((global::haxe.ds.StringMap) (value) ))) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 328878574:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("iterator") ), ((int) (328878574) ))) );
				}
				
				
				case 1191633396:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("keys") ), ((int) (1191633396) ))) );
				}
				
				
				case 76061764:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("remove") ), ((int) (76061764) ))) );
				}
				
				
				case 1071652316:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("exists") ), ((int) (1071652316) ))) );
				}
				
				
				case 5741474:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("set") ), ((int) (5741474) ))) );
				}
				
				
				case 5144726:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.IHxObject) (this) ), ((string) ("get") ), ((int) (5144726) ))) );
				}
				
				
				case 104:
				{
					return ((global::haxe.ds.StringMap<V>) (this.h) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 328878574:
				{
					return ((object) (this.iterator()) );
				}
				
				
				case 1191633396:
				{
					return ((object) (this.keys()) );
				}
				
				
				case 76061764:
				{
					return ((bool) (this.@remove(global::haxe.lang.Runtime.genericCast<K>(((object) (dynargs[0]) )))) );
				}
				
				
				case 1071652316:
				{
					return ((bool) (this.exists(global::haxe.lang.Runtime.genericCast<K>(((object) (dynargs[0]) )))) );
				}
				
				
				case 5741474:
				{
					// set returns nothing, so the switch breaks and the call yields null.
					this.@set(global::haxe.lang.Runtime.genericCast<K>(((object) (dynargs[0]) )), global::haxe.lang.Runtime.genericCast<V>(((object) (dynargs[1]) )));
					break;
				}
				
				
				case 5144726:
				{
					// get's nullable result is converted to a plain dynamic value, so a missing
					// key comes back as null.
					return ((object) (this.@get(global::haxe.lang.Runtime.genericCast<K>(((object) (dynargs[0]) ))).toDynamic()) );
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("h");
			{
				base.__hx_getFields(baseArr);
			}
		}
		
		
	}
}


namespace momo.utils
{
	/// <summary>
	/// Supplies the next member of the iterator built by keys. It holds the underlying name
	/// iterator.
	/// </summary>
	public class ClassMap_keys_31__Fun<K> : global::haxe.lang.Function
	{
		public object i;
		
		public   ClassMap_keys_31__Fun(object i) : base(0, 0)
		{
			unchecked
			{
				this.i = i;
			}
		}
		
		
		public override   object __hx_invoke0_o()
		{
			unchecked
			{
				// Takes the next class name from the wrapped iterator and resolves it to a class.
				// The class comes back as the key type K.
				return global::haxe.lang.Runtime.genericCast<K>(global::Type.resolveClass(global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.callField(this.i, "next", ((int) (1224901875) ), default(global::Array)))));
			}
		}
		
		
	}
}
