/*
 * Holds one player record and fills it from a loosely typed source object through __mapFrom, which
 * copies only the keys present and builds or reuses nested AuthInfoDTO and DivisionInfoDTO objects
 * from the "Auth" and "Di" keys. The static constructor records in __meta__ the source keys that
 * differ from the field names ("Auth", "Di", "Ti"). Each is filed under the same number that the
 * field switches use for AuthData, divisionInfo and lastPlayedTableImage. The __hx_ overrides let
 * the Haxe runtime read, write, list and invoke members by a numeric key paired with each name,
 * and the _f variants carry Id as a raw double.
 */
#pragma warning disable 109, 114, 219, 290, 105, 162, 219, 319, 168, 162
namespace lorvinor.data.dto {
	public partial class CyteDexerDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData, global::haxe.lang.IHxObject {
		public static   object __meta__;
		
		public    string DisplayName;
		
		public    string FirstName;
		
		public    double Id;
		
		public    string ImageUrl;
		
		public    global::lorvinor.data.dto.AuthInfoDTO AuthData;
		
		public    global::lorvinor.data.dto.division.DivisionInfoDTO divisionInfo;
		
		public    string lastPlayedTableImage;
		
		static CyteDexerDTO() {
			// Each entry wraps one source key in an Array under a single metadata key; authMeta
			// ends up attached to AuthData in fieldsMeta below, matching the "Auth" key that
			// __mapFrom reads into that field.
			object authMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Auth"})}, new int[]{}, new double[]{});
			object divisionMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Di"})}, new int[]{}, new double[]{});
			object tableImageMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"Ti"})}, new int[]{}, new double[]{});
			// These three keys are the ones __hx_setField uses for divisionInfo, AuthData and
			// lastPlayedTableImage, and the values follow the same order, so each field gets the
			// entry naming its own source key.
			object fieldsMeta = new global::haxe.lang.DynamicObject(new int[]{1502895163, 2003628498, 2062928918}, new object[]{divisionMeta, authMeta, tableImageMeta}, new int[]{}, new double[]{});
			global::lorvinor.data.dto.CyteDexerDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{fieldsMeta}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// Skips __hx_ctor_pf_data_dto_CyteDexerDTO, so an instance made here, as __hx_createEmpty
		/// does, has lastPlayedTableImage null instead of "0".
		/// </summary>
		public   CyteDexerDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public   CyteDexerDTO() {
			global::lorvinor.data.dto.CyteDexerDTO.__hx_ctor_pf_data_dto_CyteDexerDTO(this);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_CyteDexerDTO(global::lorvinor.data.dto.CyteDexerDTO __temp_me296) {
			// Gives lastPlayedTableImage the string "0" before any mapping, so a source without a
			// "Ti" key leaves it at "0" rather than null.
			__temp_me296.lastPlayedTableImage = "0";
			__temp_me296.Id = ((double) (0) );
		}
		
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.CyteDexerDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Ignores arr; the result matches the parameterless constructor, defaults included.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.CyteDexerDTO();
		}
		
		
		public virtual   global::lorvinor.data.dto.AuthInfoDTO getAuthData() {
			return this.AuthData;
		}
		
		
		/// <summary>
		/// Each block tests the key with Reflect.hasField first, so a missing key leaves the field
		/// as it was, and mapping onto an already filled object merges the new data over the old.
		/// __context is not read here except to pass it to the nested mappings.
		/// </summary>
		public virtual   void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "DisplayName")) {
				this.DisplayName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "DisplayName", ((long) (354724237) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "FirstName")) {
				this.FirstName = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "FirstName", ((long) (564186747) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "Id")) {
				this.Id = global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Id", ((long) (16379) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "ImageUrl")) {
				this.ImageUrl = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "ImageUrl", ((long) (1575832308) ), false));
			}
			else {
			}
			
			if (global::Reflect.hasField(__data, "Auth")) {
				global::lorvinor.data.dto.AuthInfoDTO _hx_tmp = default(global::lorvinor.data.dto.AuthInfoDTO);
				// The nested object is built only when "Auth" is non-null. An existing AuthData is
				// reused and mapped in place, so keys missing from the nested source keep their
				// earlier values. Example: with AuthData already set, a source whose "Auth" is
				// null sets AuthData to null, while a source without "Auth" leaves it alone.
				if ((global::haxe.lang.Runtime.getField(__data, "Auth", ((long) (726666120) ), false) != default(object))) {
					_hx_tmp = this.AuthData;
					if ((_hx_tmp == default(global::lorvinor.data.dto.AuthInfoDTO))) {
						_hx_tmp = new global::lorvinor.data.dto.AuthInfoDTO();
					}
					
					// Passes the same __context on, so nested mapping shares the caller's
					// DataMapper.
					_hx_tmp.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "Auth", ((long) (726666120) ), false));
				}
				else {
					_hx_tmp = default(global::lorvinor.data.dto.AuthInfoDTO);
				}
				
				
				this.AuthData = _hx_tmp;
			}
			else {
			}
			
			// Same reuse-or-create rule as for "Auth", applied to divisionInfo with the source key
			// "Di".
			if (global::Reflect.hasField(__data, "Di")) {
				global::lorvinor.data.dto.division.DivisionInfoDTO _hx_tmp1 = default(global::lorvinor.data.dto.division.DivisionInfoDTO);
				if ((global::haxe.lang.Runtime.getField(__data, "Di", ((long) (15269) ), false) != default(object))) {
					_hx_tmp1 = this.divisionInfo;
					if ((_hx_tmp1 == default(global::lorvinor.data.dto.division.DivisionInfoDTO))) {
						_hx_tmp1 = new global::lorvinor.data.dto.division.DivisionInfoDTO();
					}
					
					_hx_tmp1.__mapFrom(__context, global::haxe.lang.Runtime.getField(__data, "Di", ((long) (15269) ), false));
				}
				else {
					_hx_tmp1 = default(global::lorvinor.data.dto.division.DivisionInfoDTO);
				}
				
				
				this.divisionInfo = _hx_tmp1;
			}
			else {
			}
			
			// The "Ti" value replaces the "0" default set by the constructor.
			if (global::Reflect.hasField(__data, "Ti")) {
				this.lastPlayedTableImage = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Ti", ((long) (18837) ), false));
			}
			else {
			}
			
		}
		
		
		/// <summary>
		/// Has no body, so calling it through __hx_invokeField changes nothing and returns null.
		/// </summary>
		public virtual   void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}
		
		
		/// <summary>
		/// Id is the only double field, so only its key is handled here; other keys go to the base
		/// class.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			if ((hash == 16379)) {
				this.Id = value;
				return value;
			}
			
			return base.__hx_setField_f(field, hash, value, handleProperties);
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked 
			{
				// Cases match the numeric keys paired with the names in __mapFrom. AuthData and
				// divisionInfo are cast directly, so a value of another type throws
				// InvalidCastException rather than being converted.
				switch (hash) {
					case 2062928918:
					{
						this.lastPlayedTableImage = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1502895163:
					{
						this.divisionInfo = ((global::lorvinor.data.dto.division.DivisionInfoDTO) (value) );
						return value;
					}
					
					
					case 2003628498:
					{
						this.AuthData = ((global::lorvinor.data.dto.AuthInfoDTO) (value) );
						return value;
					}
					
					
					case 1575832308:
					{
						this.ImageUrl = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 16379:
					{
						this.Id = global::haxe.lang.Runtime.toDouble(value);
						return value;
					}
					
					
					case 564186747:
					{
						this.FirstName = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 354724237:
					{
						this.DisplayName = global::haxe.lang.Runtime.toString(value);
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
		/// Method keys return a Closure bound to this instance, which a caller can invoke later.
		/// Field keys return the current value, with Id boxed as a double.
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
					
					
					case 1135540328:
					{
						return new global::haxe.lang.Closure(this, "getAuthData", 1135540328);
					}
					
					
					case 2062928918:
					{
						return this.lastPlayedTableImage;
					}
					
					
					case 1502895163:
					{
						return this.divisionInfo;
					}
					
					
					case 2003628498:
					{
						return this.AuthData;
					}
					
					
					case 1575832308:
					{
						return this.ImageUrl;
					}
					
					
					case 16379:
					{
						return this.Id;
					}
					
					
					case 564186747:
					{
						return this.FirstName;
					}
					
					
					case 354724237:
					{
						return this.DisplayName;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			if ((hash == 16379)) {
				return this.Id;
			}
			
			return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		}
		
		
		/// <summary>
		/// dynargs[0] must be a DataMapper and dynargs[1] the source data. The two mapping cases
		/// break out and return null, while getAuthData returns its result.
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
					
					
					case 1135540328:
					{
						return this.getAuthData();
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
		/// Own names are pushed before the base call, so this class's fields come ahead of
		/// inherited ones in baseArr.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("lastPlayedTableImage");
			baseArr.push("divisionInfo");
			baseArr.push("AuthData");
			baseArr.push("ImageUrl");
			baseArr.push("Id");
			baseArr.push("FirstName");
			baseArr.push("DisplayName");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
