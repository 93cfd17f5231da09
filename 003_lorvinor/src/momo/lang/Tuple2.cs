/*
 * Holds two values of possibly different types in the public fields item1 and item2, which the
 * constructor sets and which can be written freely afterwards. Both items can also be read and
 * written by name through the reflective accessors. An instance can be recast to other type
 * arguments by copying its fields into a new tuple.
 */
namespace momo.lang
{
	public class Tuple2<T1, T2> : global::haxe.lang.HxObject, global::momo.lang.Tuple2
	{
		public Tuple2(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public Tuple2(T1 item1, T2 item2)
		{
			global::momo.lang.Tuple2<object, object>.__hx_ctor_momo_lang_Tuple2<T1, T2>(this, item1, item2);
		}
		
		
		/// <summary>
		/// Shared constructor body; stores both items as given, with no null checks.
		/// </summary>
		public static  void __hx_ctor_momo_lang_Tuple2<T1_c, T2_c>(global::momo.lang.Tuple2<T1_c, T2_c> __temp_me126, T1_c item1, T2_c item2)
		{
			__temp_me126.item1 = item1;
			__temp_me126.item2 = item2;
		}
		
		
		/// <summary>
		/// A null instance gives null; otherwise the instance's own cast method decides the result.
		/// </summary>
		public static new object __hx_cast<T1_c_c, T2_c_c>(global::momo.lang.Tuple2 me)
		{
			return ( ( me != default(object) ) ? (me.momo_lang_Tuple2_cast<T1_c_c, T2_c_c>()) : default(object));
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::momo.lang.Tuple2<object, object>(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			// Rebuilds a tuple from a two-element array as Tuple2<object, object>, so the items
			// keep no static type.
			return new global::momo.lang.Tuple2<object, object>(((object) (arr[0]) ), ((object) (arr[1]) ));
		}
		
		
		/// <summary>
		/// Returns this instance when both type arguments already match. Otherwise it copies each
		/// field named by Reflect.fields into a fresh empty tuple of the requested types through
		/// Reflect.setField.
		/// </summary>
		public virtual  object momo_lang_Tuple2_cast<T1_c, T2_c>()
		{
			if (( global::haxe.lang.Runtime.eq(typeof(T1), typeof(T1_c)) && global::haxe.lang.Runtime.eq(typeof(T2), typeof(T2_c)) ))
			{
				return this;
			}
			
			global::momo.lang.Tuple2<T1_c, T2_c> ret = new global::momo.lang.Tuple2<T1_c, T2_c>(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			
			global::Array<object> _g = ((global::Array<object>) (global::Reflect.fields(this)) );
			
			int _g1 = 0;
			
			while (((_g1 < _g.length)))
			{
				string f = global::haxe.lang.Runtime.toString(_g[_g1]);
				
				++_g1;
				global::Reflect.setField(ret, f, global::Reflect.field(this, f));
			}
			
			return ((object) (ret) );
		}
		
		
		public  T1 item1;
		
		public  T2 item2;
		
		/// <summary>
		/// Float-path setter: the double is boxed and cast to the item's type with
		/// Runtime.genericCast.
		/// </summary>
		public override  double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 1108126655:
				{
					this.item2 = global::haxe.lang.Runtime.genericCast<T2>(((object) (value) ));
					return ((double) (value) );
				}
				
				
				case 1108126654:
				{
					this.item1 = global::haxe.lang.Runtime.genericCast<T1>(((object) (value) ));
					return ((double) (value) );
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override  object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1108126655:
				{
					this.item2 = global::haxe.lang.Runtime.genericCast<T2>(value);
					return value;
				}
				
				
				case 1108126654:
				{
					this.item1 = global::haxe.lang.Runtime.genericCast<T1>(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Reflective getter that returns either item boxed as an object.
		/// </summary>
		public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1108126655:
				{
					return ((object) (this.item2) );
				}
				
				
				case 1108126654:
				{
					return ((object) (this.item1) );
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override  double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 1108126655:
				{
					return global::haxe.lang.Runtime.toDouble(((object) (this.item2) ));
				}
				
				
				case 1108126654:
				{
					return global::haxe.lang.Runtime.toDouble(((object) (this.item1) ));
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		public override  void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("item2");
			baseArr.push("item1");
			base.__hx_getFields(baseArr);
		}
	}
}
