/*
 * Holds one notification setting, an int type with an on/off flag. It is filled either through
 * create or by __mapFrom from a source object with "NotificationType" and "IsActive" keys.
 * PlayerSettingsDTO builds one of these for each non-null element of its "Notifications" list. The
 * __hx_ overrides expose both fields and the two mapping methods to the Haxe runtime by numeric
 * key, and NotificationType also goes through the double-only path.
 */
#pragma warning disable 109, 114, 219, 290, 105, 162, 219, 319, 168, 162
namespace lorvinor.data.dto {
	public partial class PlayerSettingDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData, global::haxe.lang.IHxObject {
		public    int NotificationType;
		
		public    bool IsActive;
		
		/// <summary>
		/// Both constructors leave NotificationType 0 and IsActive false, since the setup step
		/// below assigns nothing.
		/// </summary>
		public   PlayerSettingDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public   PlayerSettingDTO() {
			global::lorvinor.data.dto.PlayerSettingDTO.__hx_ctor_pf_data_dto_PlayerSettingDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_PlayerSettingDTO(global::lorvinor.data.dto.PlayerSettingDTO __temp_me292) {
		}
		
		
		/// <summary>
		/// Builds through the parameterless constructor and then assigns both fields, so create(3,
		/// true) gives NotificationType 3 and IsActive true.
		/// </summary>
		public static   global::lorvinor.data.dto.PlayerSettingDTO create(int type, bool active) {
			return new global::lorvinor.data.dto.PlayerSettingDTO(){NotificationType = type, IsActive = active};
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PlayerSettingDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PlayerSettingDTO();
		}
		
		
		/// <summary>
		/// A missing key keeps the current value; on a fresh instance that is 0 for
		/// NotificationType and false for IsActive.
		/// </summary>
		public virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "NotificationType")) {
				this.NotificationType = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(__data, "NotificationType", ((long) (1556431717) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "IsActive")) {
				this.IsActive = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "IsActive", ((long) (1214355824) ), false));
			}
			else {
			}
			
		}
		
		
		public virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// The double is cast to int, which truncates toward zero, so 2.9 is stored as 2 and -2.9
		/// as -2. The double as given is what gets returned.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			if ((hash == 1556431717)) {
				this.NotificationType = ((int) (value) );
				return value;
			}
			
			return base.__hx_setField_f(field, hash, value, handleProperties);
		}
		
		
		/// <summary>
		/// Coerces with toBool and toInt, so the object path converts values instead of casting
		/// them.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 1214355824:
					{
						this.IsActive = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 1556431717:
					{
						this.NotificationType = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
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
					
					
					case 1214355824:
					{
						return this.IsActive;
					}
					
					
					case 1556431717:
					{
						return this.NotificationType;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Widens NotificationType to double; IsActive is not numeric and is reachable only through
		/// __hx_getField.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			if ((hash == 1556431717)) {
				return this.NotificationType;
			}
			
			return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		}
		
		
		/// <summary>
		/// Both mapping cases break out and return null; unknown keys go to the base class.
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
		/// Own fields are pushed ahead of the base call, so they are listed before inherited ones.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("IsActive");
			baseArr.push("NotificationType");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
