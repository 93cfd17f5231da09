/*
 * Holds a list of competitors and a version number. __mapFrom turns each item of the "Competitors"
 * array into a TargetCompetitorDTO through that class's own __mapFrom, passing the same mapper
 * context down, and reads "Version" as a double. The hash-keyed overrides expose both fields to
 * the haxe runtime. A write to competitors through __hx_setField stores the array as given,
 * without converting its items.
 */
using System;
namespace lorvinor.data.dto
{
	public class TargetCompetitorsDTO : global::haxe.lang.HxObject, global::haxe.lang.IHxObject, global::coma.mapper.IMappedData
	{
		
		public TargetCompetitorsDTO(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public TargetCompetitorsDTO()
		{
			global::lorvinor.data.dto.TargetCompetitorsDTO.__hx_ctor_pf_data_dto_TargetCompetitorsDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_TargetCompetitorsDTO(global::lorvinor.data.dto.TargetCompetitorsDTO __temp_me320)
		{
		}
		
		
		public static  new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.TargetCompetitorsDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static  new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.TargetCompetitorsDTO();
		}
		
		
		public static object __meta__;
		static TargetCompetitorsDTO()
		{
			// __meta__ pairs competitors and version with the capitalised keys "Competitors" and
			// "Version" that __mapFrom reads.
			global::lorvinor.data.dto.TargetCompetitorsDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{412816103, 2096228120}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Competitors"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Version"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public global::Array<object> competitors;
		
		public double version;
		
		public  virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			if (global::Reflect.hasField(__data, "Competitors"))
			{
				// If the key is present with a null value, competitors is cleared to null. If the
				// key is missing, the previous list stays.
				global::Array v = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Competitors", 2093853383, false)) );
				if (v != null)
				{
					// Each call that finds a non-null array replaces the list with a fresh one, so
					// mapping twice does not append to earlier results.
					this.competitors = new global::Array<object>(new object[]{});
					int _g = 0;
					// The length is read through Runtime.getField_f on each pass, and _g is
					// advanced before the item is mapped.
					while (global::haxe.lang.Runtime.compare(_g, ((int) (global::haxe.lang.Runtime.getField_f(v, "length", 520590566, true)) )) < 0)
					{
						object item = v[_g];
						 ++ _g;
						global::lorvinor.data.dto.TargetCompetitorDTO value = null;
						global::lorvinor.data.dto.TargetCompetitorDTO value1 = default(global::lorvinor.data.dto.TargetCompetitorDTO);
						// A null item stays null in the output, so positions line up with the
						// source: [{Id: 7}, null] gives two entries, the second null.
						if (item != null)
						{
							value1 = new global::lorvinor.data.dto.TargetCompetitorDTO();
						}
						else
						{
							value1 = null;
						}
						
						if (value1 != null)
						{
							// The child receives the same __context that this call received.
							value1.__mapFrom(__context, item);
						}
						
						value = value1;
						this.competitors.push(value);
					}
					
				}
				else
				{
					this.competitors = null;
				}
				
			}
			
			if (global::Reflect.hasField(__data, "Version"))
			{
				this.version = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Version", 1245908728, false));
			}
			
		}
		
		
		public  virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 2096228120:
				{
					this.version = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 2096228120:
				{
					this.version = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 412816103:
				{
					// The array is only cast to Array<object>; its items are stored as they are,
					// not mapped into TargetCompetitorDTO instances.
					this.competitors = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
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
				
				
				case 2096228120:
				{
					return this.version;
				}
				
				
				case 412816103:
				{
					return this.competitors;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 2096228120:
				{
					// version is the only numeric field, so it is the only hash this numeric read
					// path answers.
					return this.version;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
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
			baseArr.push("version");
			baseArr.push("competitors");
			base.__hx_getFields(baseArr);
		}
		
		
	}
	
	
}
