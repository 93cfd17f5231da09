/*
 * Carries the user id for a chat texts request and gives the Haxe runtime dynamic build, read and
 * write access to it. There are no mapper hooks, so it is filled only by its constructor or
 * __hx_setField.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the chat texts request.
	/// </summary>
	public class GetChatTextsRequestDTO : global::haxe.lang.HxObject {
		public GetChatTextsRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// userId is a double, so ids above 2^53 lose precision.
		/// </summary>
		public GetChatTextsRequestDTO(double userId) {
			global::lorvinor.data.dto.GetChatTextsRequestDTO.__hx_ctor_pf_data_dto_GetChatTextsRequestDTO(this, userId);
		}

		public static void __hx_ctor_pf_data_dto_GetChatTextsRequestDTO(global::lorvinor.data.dto.GetChatTextsRequestDTO __temp_me912, double userId) {
			__temp_me912.userId = userId;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetChatTextsRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetChatTextsRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ));
		}

		public double userId;

		/// <summary>
		/// The matched hash writes userId and returns the unconverted value; other hashes go to
		/// HxObject.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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
				case 1106197254:
				{
					// Returns the double boxed as an object.
					return this.userId;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			base.__hx_getFields(baseArr);
		}

	}
}
