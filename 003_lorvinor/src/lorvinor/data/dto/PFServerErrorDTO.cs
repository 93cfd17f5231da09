/*
 * Carries an error code, message and extra text copied from a data object. The data keys are
 * capitalised ("Code", "Message", "Extra") while the fields are lower-case. __mapFrom reads each
 * key that is present and converts it, and toString formats the code and message for display. The
 * __hx_ overrides expose the three fields and three methods to the Haxe runtime through the
 * integer hash passed with each name.
 */
using System;
namespace lorvinor.data.dto
{
	public class PFServerErrorDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData
	{
		
		/// <summary>
		/// Builds __meta__ once. Its three inner entries sit under the hashes the field switches
		/// use for message, code and extra, and they hold the capitalised keys that __mapFrom looks
		/// up.
		/// </summary>
		static PFServerErrorDTO()
		{
			object __temp_metaArray296 = null;
			object __temp_metaArray297 = null;
			object __temp_metaArray298 = null;
			object __temp_metaArray299 = null;
			__temp_metaArray299 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Code"})}, new int[]{}, new double[]{});
			__temp_metaArray298 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Message"})}, new int[]{}, new double[]{});
			__temp_metaArray297 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Extra"})}, new int[]{}, new double[]{});
			__temp_metaArray296 = new global::haxe.lang.DynamicObject(new int[]{437335495, 1103409453, 1998756496}, new object[]{__temp_metaArray298, __temp_metaArray299, __temp_metaArray297}, new int[]{}, new double[]{});
			global::lorvinor.data.dto.PFServerErrorDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{__temp_metaArray296}, new int[]{}, new double[]{});
		}
		
		
		public PFServerErrorDTO(global::haxe.lang.EmptyObject empty) : base(default(global::haxe.lang.EmptyObject)) { unchecked { } }
		
		
		/// <summary>
		/// Chains to the empty constructor and then runs a constructor body with no statements, so
		/// code starts at 0 and both strings start as null.
		/// </summary>
		public PFServerErrorDTO() : this(global::haxe.lang.EmptyObject.EMPTY) { unchecked { }
			 { unchecked { global::lorvinor.data.dto.PFServerErrorDTO.__hx_ctor_pf_data_dto_PFServerErrorDTO(this); } }
		}
		
		
		public static void __hx_ctor_pf_data_dto_PFServerErrorDTO(global::lorvinor.data.dto.PFServerErrorDTO __temp_me287) { unchecked { } }
		
		
		public static new object __hx_createEmpty() { unchecked { return new global::lorvinor.data.dto.PFServerErrorDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) )); } }
		
		
		public static new object __hx_create(global::Array arr) { unchecked { return new global::lorvinor.data.dto.PFServerErrorDTO(); } }
		
		
		public new static object __meta__;
		public int code;
		public string message;
		public string extra;
		/// <summary>
		/// Concatenates "(" + code + ") " + message. For example, code 404 with message "Not found"
		/// gives "(404) Not found". The extra text is not part of the result.
		/// </summary>
		public virtual string toString()
		{
			unchecked 
			{
				return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("(", global::haxe.lang.Runtime.toString(((object) (this.code) ))), ") "), this.message);
			}
		}
		
		
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
				// Absent keys keep the current value, so an error mapped from data that lacks
				// "Code" reports code 0 on a new instance.
				if (global::Reflect.hasField(__data, "Code")) {
					this.code = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Code", 748543309, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Message")) {
					this.message = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Message", 1734499751, false));
				}
				else {
				}
				
				if (global::Reflect.hasField(__data, "Extra")) {
					this.extra = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Extra", 173017712, false));
				}
				else {
				}
				
			}
		}
		
		
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			unchecked 
			{
			}
		}
		
		
		/// <summary>
		/// code is an int, so a double written here is truncated toward zero by the C# cast: 3.9
		/// stores 3. The string fields are not on this path and go to the base.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 1103409453:
					{
						this.code = ((int) (@value) );
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField_f(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// The boxed path converts through toInt and toString instead of casting, and returns the
		/// original value rather than the converted one.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object @value, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 1998756496:
					{
						this.extra = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 437335495:
					{
						this.message = global::haxe.lang.Runtime.toString(@value);
						return @value;
					}
					
					
					case 1103409453:
					{
						this.code = global::haxe.lang.Runtime.toInt(@value);
						return @value;
					}
					
					
					default:
					{
						return base.__hx_setField(@field, hash, @value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 662047574:
					{
						return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
					}
					
					
					case 705473286:
					{
						return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
					}
					
					
					// toString is exposed as a bound Closure next to the two mapping methods.
					case 946786476:
					{
						return new global::haxe.lang.Closure(this, "toString", 946786476);
					}
					
					
					case 1998756496:
					{
						return this.extra;
					}
					
					
					case 437335495:
					{
						return this.message;
					}
					
					
					case 1103409453:
					{
						return this.code;
					}
					
					
					default:
					{
						return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
		{
			unchecked 
			{
				switch (hash) {
					case 1103409453:
					{
						return ((double) (this.code) );
					}
					
					
					default:
					{
						return base.__hx_getField_f(@field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Unlike the mapping methods, a dynamic call to toString returns its string. Calls to
		/// __mapFrom or __resolveFrom reach the trailing null.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs)
		{
			unchecked 
			{
				switch (hash) {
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
					
					
					case 946786476:
					{
						return ((object) (this.toString()) );
					}
					
					
					default:
					{
						return base.__hx_invokeField(@field, hash, dynargs);
					}
					
				}
				
				return default(object);
			}
		}
		
		
		/// <summary>
		/// Names the three fields, not the methods, in reverse declaration order before the base
		/// adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			unchecked 
			{
				baseArr.push("extra");
				baseArr.push("message");
				baseArr.push("code");
				{ base.__hx_getFields(baseArr); }
			}
		}
		
		
		/// <summary>
		/// Makes the .NET ToString, used by string formatting and debuggers, give the same text as
		/// the Haxe toString.
		/// </summary>
		public override string ToString()
		{
			return this.toString();
		}
		
		
	}
}
