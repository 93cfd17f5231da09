/*
 * Holds one competitor entry. __mapFrom copies "Id" into playerId, "Name" into name, "Image" into
 * imageUrl, "Position" into position, "Winnings" into winningPoints and "InDivisionStatus" into
 * status, skipping any key that is absent. TargetCompetitorsDTO builds one of these for each
 * non-null item in its list and calls __mapFrom on it. The hash-keyed overrides give the haxe
 * runtime read and write access to the six fields, with _f variants for the four numeric ones, and
 * pass any other hash to the base class.
 */
using System;
namespace lorvinor.data.dto
{
	public class TargetCompetitorDTO : global::haxe.lang.HxObject, global::haxe.lang.IHxObject, global::coma.mapper.IMappedData
	{
		
		public TargetCompetitorDTO(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public TargetCompetitorDTO()
		{
			global::lorvinor.data.dto.TargetCompetitorDTO.__hx_ctor_pf_data_dto_TargetCompetitorDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_TargetCompetitorDTO(global::lorvinor.data.dto.TargetCompetitorDTO __temp_me319)
		{
		}
		
		
		public static  new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.TargetCompetitorDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// The arr argument is ignored; a default-constructed instance is returned.
		/// </summary>
		public static  new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.TargetCompetitorDTO();
		}
		
		
		public static object __meta__;
		static TargetCompetitorDTO()
		{
			// __meta__ names a key for all six fields because none of them matches its field name
			// exactly. Even name and position differ from "Name" and "Position" by case.
			global::lorvinor.data.dto.TargetCompetitorDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{new global::haxe.lang.DynamicObject(new int[]{71012052, 100394802, 1213433244, 1224700491, 1257939113, 1663454611}, new object[]{new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Image"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"InDivisionStatus"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Id"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Name"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Position"})}, new int[]{}, new double[]{}), new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Winnings"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
		
		
		public double playerId;
		
		public string name;
		
		public string imageUrl;
		
		public int position;
		
		public double winningPoints;
		
		public int status;
		
		/// <summary>
		/// An absent key leaves the field at its previous value, which on a fresh instance is null
		/// for the strings and 0 for the numbers.
		/// </summary>
		public  virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data)
		{
			if (global::Reflect.hasField(__data, "Id"))
			{
				this.playerId = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", 16379, false));
			}
			
			if (global::Reflect.hasField(__data, "Name"))
			{
				this.name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Name", 869834347, false));
			}
			
			if (global::Reflect.hasField(__data, "Image"))
			{
				this.imageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Image", 1352044347, false));
			}
			
			if (global::Reflect.hasField(__data, "Position"))
			{
				this.position = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "Position", 615275721, false));
			}
			
			if (global::Reflect.hasField(__data, "Winnings"))
			{
				this.winningPoints = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Winnings", 360920899, false));
			}
			
			if (global::Reflect.hasField(__data, "InDivisionStatus"))
			{
				this.status = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "InDivisionStatus", 409946916, false));
			}
			
		}
		
		
		public  virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data)
		{
		}
		
		
		/// <summary>
		/// Only the four numeric fields are matched here. position and status go through a C# int
		/// cast, which truncates, so 2.7 becomes 2.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 100394802:
				{
					this.status = ((int) (value) );
					return value;
				}
				
				
				case 1663454611:
				{
					this.winningPoints = ((double) (value) );
					return value;
				}
				
				
				case 1257939113:
				{
					this.position = ((int) (value) );
					return value;
				}
				
				
				case 1213433244:
				{
					this.playerId = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The object path converts with Runtime helpers instead of casting, and also covers the
		/// two string fields, imageUrl and name.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 100394802:
				{
					this.status = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				case 1663454611:
				{
					this.winningPoints = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 1257939113:
				{
					this.position = global::haxe.lang.Runtime.toInt(value);
					return value;
				}
				
				
				case 71012052:
				{
					this.imageUrl = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1224700491:
				{
					this.name = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1213433244:
				{
					this.playerId = global::haxe.lang.Runtime.toDouble(value);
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
				
				
				case 100394802:
				{
					return this.status;
				}
				
				
				case 1663454611:
				{
					return this.winningPoints;
				}
				
				
				case 1257939113:
				{
					return this.position;
				}
				
				
				case 71012052:
				{
					return this.imageUrl;
				}
				
				
				case 1224700491:
				{
					return this.name;
				}
				
				
				case 1213433244:
				{
					return this.playerId;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// status and position are returned widened to double, so a position of 3 comes back as
		/// 3.0.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 100394802:
				{
					return this.status;
				}
				
				
				case 1663454611:
				{
					return this.winningPoints;
				}
				
				
				case 1257939113:
				{
					return this.position;
				}
				
				
				case 1213433244:
				{
					return this.playerId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// dynargs[0] is cast to DataMapper and dynargs[1] is passed on as the source data; both
		/// mapping cases end by returning null.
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
			// Own field names go in first, then the base class appends its own.
			baseArr.push("status");
			baseArr.push("winningPoints");
			baseArr.push("position");
			baseArr.push("imageUrl");
			baseArr.push("name");
			baseArr.push("playerId");
			base.__hx_getFields(baseArr);
		}
		
		
	}
	
	
}
