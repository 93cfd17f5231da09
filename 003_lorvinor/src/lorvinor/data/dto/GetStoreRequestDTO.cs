/*
 * Carries the store query: a double id and two int codes. The haxe runtime reads, writes and lists
 * these fields by hash; nothing fills the object from a reply.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the store request: the platform and the screen the store opens from.
	/// </summary>
	public class GetStoreRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves all three fields at 0; __hx_createEmpty goes through here.
		/// </summary>
		public GetStoreRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public GetStoreRequestDTO(double userId, int platform, int screen) {
			global::lorvinor.data.dto.GetStoreRequestDTO.__hx_ctor_pf_data_dto_GetStoreRequestDTO(this, userId, platform, screen);
		}

		public static void __hx_ctor_pf_data_dto_GetStoreRequestDTO(global::lorvinor.data.dto.GetStoreRequestDTO __temp_me651, double userId, int platform, int screen) {
			__temp_me651.userId = userId;
			__temp_me651.platform = platform;
			__temp_me651.screen = screen;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.GetStoreRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.GetStoreRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[1])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[2])) ));
		}

		public double userId;

		/// <summary>
		/// A plain int code; the class gives no meaning to its values.
		/// </summary>
		public int platform;

		public int screen;

		/// <summary>
		/// Converts to each field's type and returns the value as passed in; unknown hashes go to
		/// the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1744417459:
				{
					this.platform = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 1197292396:
				{
					this.screen = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// Returns the field boxed as an object; unknown hashes go to the base class.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					return this.userId;
				}

				case 1744417459:
				{
					return this.platform;
				}

				case 1197292396:
				{
					return this.screen;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Adds the names in declaration order, then the base class's.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("platform");
			baseArr.push("screen");
			base.__hx_getFields(baseArr);
		}

	}
}
