/*
 * Holds one statistic as three strings, an icon, a name and a value, filled from a source object
 * by __mapFrom using keys that match the field names. Since all three fields are strings, the
 * class has no double-only accessors. The __hx_ overrides expose the fields and the two mapping
 * methods to the Haxe runtime by numeric key and pass any other key to the base class.
 */
#pragma warning disable 109, 114, 219, 290, 105, 162, 219, 319, 168, 162
namespace lorvinor.data.dto {
	public partial class PlayerStatisticDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData, global::haxe.lang.IHxObject {
		public    string Icon;
		
		public    string Name;
		
		public    string Value;
		
		/// <summary>
		/// Leaves all three strings null; __hx_createEmpty builds instances this way.
		/// </summary>
		public   PlayerStatisticDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public   PlayerStatisticDTO() {
			global::lorvinor.data.dto.PlayerStatisticDTO.__hx_ctor_pf_data_dto_PlayerStatisticDTO(this);
		}
		
		
		/// <summary>
		/// Assigns nothing, so the parameterless constructor also leaves all three fields null.
		/// </summary>
		public static   void __hx_ctor_pf_data_dto_PlayerStatisticDTO(global::lorvinor.data.dto.PlayerStatisticDTO __temp_me294) {
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PlayerStatisticDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Ignores arr and returns a fresh instance with all fields null.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PlayerStatisticDTO();
		}
		
		
		/// <summary>
		/// Value is stored as text: a numeric source value goes through Runtime.toString, so
		/// callers get its string form rather than a number. A missing key leaves the field
		/// untouched, which lets repeated mappings merge.
		/// </summary>
		public virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Icon")) {
				this.Icon = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Icon", ((long) (814486425) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "Name")) {
				this.Name = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Name", ((long) (869834347) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "Value")) {
				this.Value = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Value", ((long) (1155919697) ), false));
			}
			else {
			}
			
		}
		
		
		public virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Each case converts with toString, so a value of any type is stored as its string form
		/// instead of failing a cast.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 1155919697:
					{
						this.Value = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 869834347:
					{
						this.Name = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 814486425:
					{
						this.Icon = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Method keys return closures bound to this instance; field keys return the stored
		/// strings.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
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
					
					
					case 1155919697:
					{
						return this.Value;
					}
					
					
					case 869834347:
					{
						return this.Name;
					}
					
					
					case 814486425:
					{
						return this.Icon;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// dynargs[0] is cast to DataMapper and dynargs[1] passed as the source data; both mapping
		/// cases return null.
		/// </summary>
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Own fields are pushed ahead of the base call, so they are listed before inherited names.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("Value");
			baseArr.push("Name");
			baseArr.push("Icon");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
