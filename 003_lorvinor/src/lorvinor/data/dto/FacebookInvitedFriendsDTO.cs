/*
 * Holds the list of invited friend ids from an invite dialog reply. __mapFrom copies the to key
 * into an untyped array. The __hx_* overrides let the Haxe runtime read, write and invoke by field
 * hash, and they pass unknown hashes to HxObject.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Facebook's answer to an invite dialog: the ids of the friends invited.
	/// </summary>
	public class FacebookInvitedFriendsDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		public FacebookInvitedFriendsDTO(global::haxe.lang.EmptyObject empty) {
		}

		public FacebookInvitedFriendsDTO() {
			global::lorvinor.data.dto.FacebookInvitedFriendsDTO.__hx_ctor_pf_data_dto_FacebookInvitedFriendsDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_FacebookInvitedFriendsDTO(global::lorvinor.data.dto.FacebookInvitedFriendsDTO __temp_me711) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.FacebookInvitedFriendsDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.FacebookInvitedFriendsDTO();
		}

		/// <summary>
		/// Null until a reply with a to key is mapped; elements keep whatever type the reply gives
		/// them.
		/// </summary>
		public global::Array<object> to;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "to")) {
				// The reply value is cast to the untyped Array first, then to Array<object>
				// through __hx_cast.
				this.to = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(__data, "to", 25979, false)) ))) );
			}

		}

		/// <summary>
		/// Empty: calling it, directly or through __hx_invokeField, changes nothing.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 25979:
				{
					// Uses the same conversion as __mapFrom and returns the unconverted value.
					this.to = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			// Reading a hook name returns a new closure bound to this object; reading to returns
			// the array reference itself.
			switch (hash) {
				case 662047574:
				{
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 25979:
				{
					return this.to;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Returns null after either hook call; dynargs must hold the mapper first and the data
		/// second.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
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
			return null;
		}

		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("to");
			base.__hx_getFields(baseArr);
		}

	}
}
