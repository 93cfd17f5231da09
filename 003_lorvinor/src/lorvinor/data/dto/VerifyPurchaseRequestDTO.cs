/*
 * Carries the fields sent to verify a purchase: the user id, the receipt data and signature
 * strings, two integer codes and a restore flag. The constructor sets all six fields in a fixed
 * order. __hx_create rebuilds the object from a dynamic array in that same order, converting each
 * slot to its field's type. The __hx_ overrides let the runtime read, write and list the fields by
 * name and hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the purchase verification: the store's receipt and its signature.
	/// </summary>
	public class VerifyPurchaseRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves the numbers at 0, the strings null and restore false.
		/// </summary>
		public VerifyPurchaseRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// The argument order is userId, data, platform, screen, signature, restore, and
		/// __hx_create depends on it.
		/// </summary>
		public VerifyPurchaseRequestDTO(double userId, string data, int platform, int screen, string signature, bool restore) {
			global::lorvinor.data.dto.VerifyPurchaseRequestDTO.__hx_ctor_pf_data_dto_VerifyPurchaseRequestDTO(this, userId, data, platform, screen, signature, restore);
		}

		public static void __hx_ctor_pf_data_dto_VerifyPurchaseRequestDTO(global::lorvinor.data.dto.VerifyPurchaseRequestDTO __temp_me626, double userId, string data, int platform, int screen, string signature, bool restore) {
			__temp_me626.userId = userId;
			__temp_me626.data = data;
			__temp_me626.platform = platform;
			__temp_me626.screen = screen;
			__temp_me626.signature = signature;
			__temp_me626.restore = restore;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.VerifyPurchaseRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.VerifyPurchaseRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toString(arr[1]), ((int) (global::haxe.lang.Runtime.toInt(arr[2])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[3])) ), global::haxe.lang.Runtime.toString(arr[4]), global::haxe.lang.Runtime.toBool(arr[5]));
		}

		public double userId;

		public string data;

		/// <summary>
		/// An integer code, unlike userId, which is held as a double.
		/// </summary>
		public int platform;

		public int screen;

		public string signature;

		public bool restore;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1113806378:
				{
					this.data = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1744417459:
				{
					// Dynamic writes convert with toInt so that the int field accepts any numeric
					// value from the runtime.
					this.platform = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 1197292396:
				{
					this.screen = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}

				case 359375608:
				{
					this.signature = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1789945678:
				{
					// Converted with Runtime.toBool before it is stored.
					this.restore = global::haxe.lang.Runtime.toBool(value);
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
					return this.userId;
				}

				case 1113806378:
				{
					return this.data;
				}

				case 1744417459:
				{
					return this.platform;
				}

				case 1197292396:
				{
					return this.screen;
				}

				case 359375608:
				{
					return this.signature;
				}

				case 1789945678:
				{
					return this.restore;
				}

				default:
				{
					// Hashes not matched above are passed on to HxObject.
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// All six names are listed in declaration order before the base ones.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("data");
			baseArr.push("platform");
			baseArr.push("screen");
			baseArr.push("signature");
			baseArr.push("restore");
			base.__hx_getFields(baseArr);
		}

	}
}
