/*
 * Holds an ads-free flag and a list of notification settings, and fills both from a source object
 * through __mapFrom. For "Notifications" it builds a fresh Array<object> and turns each non-null
 * element into a new PlayerSettingDTO. Each one is filled by that class's own __mapFrom, with the
 * same DataMapper passed along. The __hx_ overrides give the Haxe runtime access to both fields
 * and to the mapping methods by numeric key.
 */
#pragma warning disable 109, 114, 219, 290, 105, 162, 219, 319, 168, 162
namespace lorvinor.data.dto {
	public partial class PlayerSettingsDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData, global::haxe.lang.IHxObject {
		public    bool AdsFree;
		
		public    global::Array<object> Notifications;
		
		public   PlayerSettingsDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public   PlayerSettingsDTO() {
			global::lorvinor.data.dto.PlayerSettingsDTO.__hx_ctor_pf_data_dto_PlayerSettingsDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_PlayerSettingsDTO(global::lorvinor.data.dto.PlayerSettingsDTO __temp_me293) {
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.PlayerSettingsDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.PlayerSettingsDTO();
		}
		
		
		public virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "AdsFree")) {
				// A missing "AdsFree" key keeps the current flag, false on a fresh instance.
				this.AdsFree = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "AdsFree", ((long) (1884535516) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "Notifications")) {
				// The value is cast to Array, so a non-null value of another type throws
				// InvalidCastException before any element is read.
				global::Array _hx_tmp = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Notifications", ((long) (1971152648) ), false)) );
				if ((_hx_tmp != default(global::Array))) {
					// The list is replaced, not updated, so settings from an earlier mapping are
					// dropped rather than merged.
					this.Notifications = new global::Array<object>(new object[]{});
					int _g1 = 0;
					// The index is compared against length fetched through the runtime on each
					// pass, walking the source array from 0 to its end.
					while ((global::haxe.lang.Runtime.compare(((object) (_g1) ), ((object) (((int) (global::haxe.lang.Runtime.getField_f(((global::Array) (_hx_tmp) ), "length", 520590566, true)) )) )) < 0)) {
						object val = ((object) (_hx_tmp[_g1]) );
						 ++ _g1;
						global::lorvinor.data.dto.PlayerSettingDTO _hx_tmp1 = default(global::lorvinor.data.dto.PlayerSettingDTO);
						global::lorvinor.data.dto.PlayerSettingDTO _hx_tmp2 = default(global::lorvinor.data.dto.PlayerSettingDTO);
						// A null element stays a null entry, so the output has as many entries as
						// the source. Example: a source of [{NotificationType: 2, IsActive: true},
						// null] yields two entries, a PlayerSettingDTO with 2 and true, then null.
						if ((val != default(object))) {
							_hx_tmp2 = new global::lorvinor.data.dto.PlayerSettingDTO();
						}
						else {
							_hx_tmp2 = default(global::lorvinor.data.dto.PlayerSettingDTO);
						}
						
						
						if ((_hx_tmp2 != default(global::lorvinor.data.dto.PlayerSettingDTO))) {
							_hx_tmp2.__mapFrom(__context, val);
						}
						
						_hx_tmp1 = ((global::lorvinor.data.dto.PlayerSettingDTO) (_hx_tmp2) );
						this.Notifications.push(((global::lorvinor.data.dto.PlayerSettingDTO) (_hx_tmp1) ));
					}
					
				}
				else {
					// A "Notifications" key holding null clears the list, while a missing key
					// leaves it unchanged.
					this.Notifications = default(global::Array<object>);
				}
				
			}
			else {
			}
			
		}
		
		
		public virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 1971152648:
					{
						// Goes through Array<object>.__hx_cast, so the value must be an Array to
						// be accepted.
						this.Notifications = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 1884535516:
					{
						this.AdsFree = global::haxe.lang.Runtime.toBool(value);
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
		/// Method keys return closures bound to this instance; field keys return the stored list or
		/// flag.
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
					
					
					case 1971152648:
					{
						return this.Notifications;
					}
					
					
					case 1884535516:
					{
						return this.AdsFree;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Casts dynargs[0] to DataMapper, so a wrong type throws InvalidCastException; both
		/// mapping cases return null afterwards.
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
		/// Own fields are pushed before the base call, so they come first in baseArr.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("Notifications");
			baseArr.push("AdsFree");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
