/*
 * Carries a user id and a playerIds string as a request payload. It is built through its
 * two-argument constructor and has no __mapFrom, so it is not filled from source data. The static
 * constructor attaches metadata naming the keys "userId" and "playerIds", the same as the field
 * names. The __hx_ overrides expose both fields to the Haxe runtime by numeric key, with userId
 * also on the double-only path.
 */
#pragma warning disable 109, 114, 219, 290, 105, 162, 219, 319, 168, 162
namespace lorvinor.data.dto {
	public partial class CyteDexersRequestDTO : global::haxe.lang.HxObject {
		public static   object __meta__;
		
		public    double userId;
		
		public    string playerIds;
		
		static CyteDexersRequestDTO() {
			object userIdMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[]{}, new double[]{});
			object playerIdsMeta = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"playerIds"})}, new int[]{}, new double[]{});
			// The keys run playerIds then userId and the values follow that order, so each field
			// gets its own metadata entry.
			object fieldsMeta = new global::haxe.lang.DynamicObject(new int[]{12673879, 1106197254}, new object[]{playerIdsMeta, userIdMeta}, new int[]{}, new double[]{});
			global::lorvinor.data.dto.CyteDexersRequestDTO.__meta__ = new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{fieldsMeta}, new int[]{}, new double[]{});
		}
		
		
		/// <summary>
		/// Leaves userId 0 and playerIds null; __hx_createEmpty builds instances this way.
		/// </summary>
		public   CyteDexersRequestDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public   CyteDexersRequestDTO(double userId, string playerIds) {
			global::lorvinor.data.dto.CyteDexersRequestDTO.__hx_ctor_pf_data_dto_CyteDexersRequestDTO(this, userId, playerIds);
		}
		
		
		public static   void __hx_ctor_pf_data_dto_CyteDexersRequestDTO(global::lorvinor.data.dto.CyteDexersRequestDTO __temp_me297, double userId, string playerIds) {
			__temp_me297.userId = userId;
			__temp_me297.playerIds = playerIds;
		}
		
		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.CyteDexersRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		public static new object __hx_create(global::Array arr) {
			// Reads arr[0] as the user id and arr[1] as playerIds, keeping a null arr[1] as null
			// instead of converting it. Example: arr of [42, null] gives userId 42 and playerIds
			// null.
			return new global::lorvinor.data.dto.CyteDexersRequestDTO(global::haxe.lang.Runtime.toDouble(arr[0]), ( (( arr[1] == null )) ? (default(string)) : ((string) (global::haxe.lang.Runtime.toString(arr[1]))) ));
		}
		
		
		/// <summary>
		/// userId is the only double field, so only its key is handled; any other key goes to the
		/// base class.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			if ((hash == 1106197254)) {
				this.userId = value;
				return value;
			}
			
			return base.__hx_setField_f(field, hash, value, handleProperties);
		}
		
		
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 12673879:
					{
						this.playerIds = global::haxe.lang.Runtime.toString(value);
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
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked 
			{
				switch (hash) {
					case 12673879:
					{
						return this.playerIds;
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
		}
		
		
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			if ((hash == 1106197254)) {
				return this.userId;
			}
			
			return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		}
		
		
		/// <summary>
		/// Own fields are pushed before the base call, so they come ahead of inherited names.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("playerIds");
			baseArr.push("userId");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
