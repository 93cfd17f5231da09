/*
 * Holds a value that a factory produces on first access and that stays cached until Dispose clears
 * it; after that, the next access runs the factory again. The constructor stores the factory and a
 * mode number, defaulting the mode to 0. get_value fills the cache, and isValueCreated records
 * whether the cache is valid. The other members let the fields be read and written by name and let
 * an instance be recast to another type argument by copying its fields into a new one.
 */
namespace momo.lang
{
	public class Lazy<T> : global::haxe.lang.HxObject, global::momo.lang.Lazy
	{
		public Lazy(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// A null mode becomes 0 in the shared constructor body.
		/// </summary>
		public Lazy(global::haxe.lang.Function valueFactory, global::haxe.lang.Null<int> mode)
		{
			global::momo.lang.Lazy<object>.__hx_ctor_momo_lang_Lazy<T>(this, valueFactory, mode);
		}
		
		
		/// <summary>
		/// Runs for every non-empty construction; the cache starts empty, so the factory is not
		/// called here.
		/// </summary>
		public static  void __hx_ctor_momo_lang_Lazy<T_c>(global::momo.lang.Lazy<T_c> __temp_me125, global::haxe.lang.Function valueFactory, global::haxe.lang.Null<int> mode)
		{
			__temp_me125.isValueCreated = false;
			
			int _0 = ( ! (mode.hasValue) ) ? ( (int) (0) ) : ( (int) (mode.@value) );
			
			__temp_me125._valueFactory = valueFactory;
			__temp_me125.mode = _0;
		}
		
		
		/// <summary>
		/// Returns null for a null instance and otherwise defers to the instance's own cast method.
		/// </summary>
		public static new object __hx_cast<T_c_c>(global::momo.lang.Lazy me)
		{
			return ( ( me != default(object) ) ? (me.momo_lang_Lazy_cast<T_c_c>()) : default(object));
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::momo.lang.Lazy<object>(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			return new global::momo.lang.Lazy<object>(((global::haxe.lang.Function) (arr[0]) ), global::haxe.lang.Null<object>.ofDynamic<int>(arr[1]));
		}
		
		
		/// <summary>
		/// When the type arguments match, the same instance comes back. Otherwise a new empty
		/// Lazy&lt;T_c&gt; is created, and each name that Reflect.fields returns is copied to it
		/// with Reflect.field and Reflect.setField.
		/// </summary>
		public virtual  object momo_lang_Lazy_cast<T_c>()
		{
			if (global::haxe.lang.Runtime.eq(typeof(T), typeof(T_c)))
			{
				return this;
			}
			
			global::momo.lang.Lazy<T_c> ret = new global::momo.lang.Lazy<T_c>(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			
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
		
		
		public  global::haxe.lang.Function _valueFactory;
		
		public  T _value;
		
		public  int mode;
		
		public  bool isValueCreated;
		
		public virtual  T get_value()
		{
			// The factory runs on the first access only; later accesses return the cached result,
			// even when it equals default(T), such as null or 0.
			if ( ! (this.isValueCreated) )
			{
				this._value = global::haxe.lang.Runtime.genericCast<T>(this._valueFactory.__hx_invoke0_o());
				this.isValueCreated = true;
			}
			
			return this._value;
		}
		
		
		/// <summary>
		/// Clears the cache so the next get_value calls the factory again; the factory itself is
		/// kept.
		/// </summary>
		public virtual  void Dispose()
		{
			this._value = default(T);
			this.isValueCreated = false;
		}
		
		
		/// <summary>
		/// Float-path setter for mode and _value: mode is truncated by the int cast, and _value is
		/// boxed and cast to T.
		/// </summary>
		public override  double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 1214305123:
				{
					this.mode = ((int) (value) );
					return value;
				}
				
				
				case 765445810:
				{
					this._value = global::haxe.lang.Runtime.genericCast<T>(((object) (value) ));
					return ((double) (value) );
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Reflective setter; assigning isValueCreated or _value here changes the cache directly
		/// without running the factory.
		/// </summary>
		public override  object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 277314945:
				{
					this.isValueCreated = global::haxe.lang.Runtime.toBool(value);
					return value;
				}
				
				
				case 1214305123:
				{
					this.mode = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				case 765445810:
				{
					this._value = global::haxe.lang.Runtime.genericCast<T>(value);
					return value;
				}
				
				
				case 314677304:
				{
					this._valueFactory = ((global::haxe.lang.Function) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 144550015:
				{
					return new global::haxe.lang.Closure(this, "Dispose", 144550015);
				}
				
				
				case 1969347528:
				{
					return new global::haxe.lang.Closure(this, "get_value", 1969347528);
				}
				
				
				case 277314945:
				{
					return this.isValueCreated;
				}
				
				
				// This case goes through get_value, so a reflective read here can run the factory,
				// unlike the _value case, which returns the cache as it is.
				case 834174833:
				{
					return this.get_value();
				}
				
				
				case 1214305123:
				{
					return this.mode;
				}
				
				
				case 765445810:
				{
					return ((object) (this._value) );
				}
				
				
				case 314677304:
				{
					return this._valueFactory;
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
				// Also goes through get_value before converting the result to double.
				case 834174833:
				{
					T tmp = ((T) (this.get_value()) );
					
					return global::haxe.lang.Runtime.toDouble(((object) (tmp) ));
				}
				
				
				case 1214305123:
				{
					return ((double) (this.mode) );
				}
				
				
				case 765445810:
				{
					return global::haxe.lang.Runtime.toDouble(((object) (this._value) ));
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic calls: get_value returns the value, and Dispose returns the default, null.
		/// </summary>
		public override  object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 144550015:
				{
					this.Dispose();
					break;
				}
				
				
				case 1969347528:
				{
					return this.get_value();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Reports value alongside _value among the field names.
		/// </summary>
		public override  void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("isValueCreated");
			baseArr.push("value");
			baseArr.push("mode");
			baseArr.push("_value");
			baseArr.push("_valueFactory");
			base.__hx_getFields(baseArr);
		}
	}
}
