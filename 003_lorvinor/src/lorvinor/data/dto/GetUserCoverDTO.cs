/*
 * Carries the cover query as two strings. The haxe runtime reads, writes and lists them by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the Facebook cover request.
	/// </summary>
	public class GetUserCoverDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves both strings null; __hx_createEmpty goes through here.
		/// </summary>
		public GetUserCoverDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetUserCoverDTO(string fbUserId, string accessToken) {
			global::lorvinor.data.dto.GetUserCoverDTO.__hx_ctor_pf_data_dto_GetUserCoverDTO(this, fbUserId, accessToken);
		}

		public static void __hx_ctor_pf_data_dto_GetUserCoverDTO(global::lorvinor.data.dto.GetUserCoverDTO __temp_me89, string fbUserId, string accessToken) {
			__temp_me89.fbUserId = fbUserId;
			__temp_me89.accessToken = accessToken;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetUserCoverDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// arr[0] becomes fbUserId and arr[1] becomes accessToken, both through toString.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetUserCoverDTO(global::haxe.lang.Runtime.toString(arr[0]), global::haxe.lang.Runtime.toString(arr[1]));
		}

		public string fbUserId;

		/// <summary>
		/// Stored as a public field, so __hx_getField and __hx_getFields expose it like any other
		/// value.
		/// </summary>
		public string accessToken;

		/// <summary>
		/// Converts with toString and returns the value as passed in; unknown hashes go to the base
		/// class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 735354210:
				{
					this.fbUserId = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 635267765:
				{
					this.accessToken = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 735354210:
				{
					return this.fbUserId;
				}

				case 635267765:
				{
					return this.accessToken;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Adds both names, then the base class's.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("fbUserId");
			baseArr.push("accessToken");
			base.__hx_getFields(baseArr);
		}

	}
}
