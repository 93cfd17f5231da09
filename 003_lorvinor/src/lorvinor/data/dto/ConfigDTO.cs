/*
 * Holds one name/value pair read from a dynamic object. __mapFrom copies the "N" key into name and
 * the "V" key into value, converting each to a string, and leaves a field as it was when its key
 * is absent. The overrides below let the haxe runtime reach those two fields by hash.
 * __hx_setField and __hx_getField switch on the field hash, __hx_invokeField dispatches the two
 * mapping methods, and any hash not matched falls through to the base HxObject.
 */
using System;
namespace lorvinor.data.dto
{
	public class ConfigDTO : global::haxe.lang.HxObject, global::haxe.lang.IHxObject, global::coma.mapper.IMappedData
	{
		
		/// <summary>
		/// Builds an instance without running __hx_ctor_pf_data_dto_ConfigDTO; __hx_createEmpty
		/// relies on this path.
		/// </summary>
		public ConfigDTO(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public ConfigDTO()
		{
			global::lorvinor.data.dto.ConfigDTO.__hx_ctor_pf_data_dto_ConfigDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_ConfigDTO(global::lorvinor.data.dto.ConfigDTO __temp_me317)
		{
		}
		
		
		public static  new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.ConfigDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// The arr argument is ignored, so the result equals a plain parameterless construction.
		/// </summary>
		public static  new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.ConfigDTO();
		}
		
		
		public static object __meta__;
		static ConfigDTO()
		{
			// __meta__ holds the same short key strings, "V" and "N", that __mapFrom looks up, so
			// a key renamed in one place has to be renamed in the other.
			global::lorvinor.data.dto.ConfigDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{834174833, 1224700491}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"V"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"N"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public string name;
		
		public string value;
		
		/// <summary>
		/// Each key is tested with Reflect.hasField before it is read, so a partial object updates
		/// only the fields it carries. A value that is present but not a string is turned into text
		/// by Runtime.toString.
		/// </summary>
		public  virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			if (global::Reflect.hasField(__data, "N"))
			{
				this.name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "N", 78, false));
			}
			
			if (global::Reflect.hasField(__data, "V"))
			{
				this.value = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "V", 86, false));
			}
			
		}
		
		
		public  virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 834174833:
				{
					this.value = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1224700491:
				{
					this.name = global::haxe.lang.Runtime.toString(value);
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
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}
				
				
				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}
				
				
				case 834174833:
				{
					return this.value;
				}
				
				
				case 1224700491:
				{
					return this.name;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// For both mapping methods dynargs[0] must be a DataMapper and dynargs[1] the source data;
		/// neither returns anything, so the call yields null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 662047574:
				{
					this.__resolveFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}
				
				
				case 705473286:
				{
					this.__mapFrom(((global::coma.mapper.DataMapper) (dynargs[0]) ), dynargs[1]);
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
		public override   void __hx_getFields(global::Array<object> baseArr)
		{
			// This class's own field names are pushed before the base class adds its own, so they
			// come first in baseArr.
			baseArr.push("value");
			baseArr.push("name");
			base.__hx_getFields(baseArr);
		}
		
		
	}
	
	
}
