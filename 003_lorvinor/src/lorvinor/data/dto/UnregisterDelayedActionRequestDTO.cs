using System;
namespace lorvinor.data.dto
{
	public class UnregisterDelayedActionRequestDTO : global::haxe.lang.HxObject, global::haxe.lang.IHxObject, global::coma.mapper.IMappedData
	{
		
		public UnregisterDelayedActionRequestDTO(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public UnregisterDelayedActionRequestDTO()
		{
			global::lorvinor.data.dto.UnregisterDelayedActionRequestDTO.__hx_ctor_pf_data_dto_UnregisterDelayedActionRequestDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_UnregisterDelayedActionRequestDTO(global::lorvinor.data.dto.UnregisterDelayedActionRequestDTO __temp_me321)
		{
		}
		
		
		public static  new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.UnregisterDelayedActionRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static  new object __hx_create(global::Array arr)
		{
			// The arr argument is ignored; a default-constructed instance is returned.
			return new global::lorvinor.data.dto.UnregisterDelayedActionRequestDTO();
		}
		
		
		public static object __meta__;
		static UnregisterDelayedActionRequestDTO()
		{
			// The keys listed in __meta__ are identical to the field names, so renaming a field
			// here means checking the keys read in __mapFrom as well.
			global::lorvinor.data.dto.UnregisterDelayedActionRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{126073414, 258367440, 1106197254}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"pokerGameId"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"pokerRoundId"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public double userId;
		
		public double pokerGameId;
		
		public double pokerRoundId;
		
		public  virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			if (global::Reflect.hasField(__data, "userId"))
			{
				this.userId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "userId", 1106197254, false));
			}
			
			if (global::Reflect.hasField(__data, "pokerGameId"))
			{
				this.pokerGameId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "pokerGameId", 126073414, false));
			}
			
			if (global::Reflect.hasField(__data, "pokerRoundId"))
			{
				this.pokerRoundId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "pokerRoundId", 258367440, false));
			}
			
		}
		
		
		public  virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		/// <summary>
		/// All three fields are doubles, so each case assigns the value unchanged and no truncation
		/// happens on this path.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 258367440:
				{
					this.pokerRoundId = ((double) (value) );
					return value;
				}
				
				
				case 126073414:
				{
					this.pokerGameId = ((double) (value) );
					return value;
				}
				
				
				case 1106197254:
				{
					this.userId = ((double) (value) );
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
				case 258367440:
				{
					this.pokerRoundId = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 126073414:
				{
					this.pokerGameId = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 1106197254:
				{
					this.userId = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Asking for __resolveFrom or __mapFrom by hash returns a Closure bound to this instance,
		/// not a field value.
		/// </summary>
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
				
				
				case 258367440:
				{
					return this.pokerRoundId;
				}
				
				
				case 126073414:
				{
					return this.pokerGameId;
				}
				
				
				case 1106197254:
				{
					return this.userId;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The three ids come back as stored; any other hash is answered by the base class.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 258367440:
				{
					return this.pokerRoundId;
				}
				
				
				case 126073414:
				{
					return this.pokerGameId;
				}
				
				
				case 1106197254:
				{
					return this.userId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// dynargs[0] is cast to DataMapper and dynargs[1] is handed over as the data; after either
		/// mapping call the method returns null.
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
			// The three names go in before the base class appends its own fields.
			baseArr.push("pokerRoundId");
			baseArr.push("pokerGameId");
			baseArr.push("userId");
			base.__hx_getFields(baseArr);
		}
		
		
	}
	
	
}
