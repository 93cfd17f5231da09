/*
 * Carries a profile change for one user: the name and two image addresses, all as strings. The
 * constructor sets the four fields in a fixed order. __hx_create reads array slots 0 to 3 in that
 * order, converting the first to a double and the rest to strings. The __hx_ overrides let the
 * runtime read and write the fields by name and hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the profile update: name, picture and cover.
	/// </summary>
	public class UpdateProfileRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Used by __hx_createEmpty: userId is 0 and every string is null.
		/// </summary>
		public UpdateProfileRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// The argument order is userId, name, imageUrl, coverUrl. Keep __hx_create in step with
		/// it.
		/// </summary>
		public UpdateProfileRequestDTO(double userId, string name, string imageUrl, string coverUrl) {
			global::lorvinor.data.dto.UpdateProfileRequestDTO.__hx_ctor_pf_data_dto_UpdateProfileRequestDTO(this, userId, name, imageUrl, coverUrl);
		}

		public static void __hx_ctor_pf_data_dto_UpdateProfileRequestDTO(global::lorvinor.data.dto.UpdateProfileRequestDTO __temp_me488, double userId, string name, string imageUrl, string coverUrl) {
			__temp_me488.userId = userId;
			__temp_me488.name = name;
			__temp_me488.imageUrl = imageUrl;
			__temp_me488.coverUrl = coverUrl;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.UpdateProfileRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			// The array [7, "Ann", "a.png", "b.png"] sets the fields in constructor order.
			return new global::lorvinor.data.dto.UpdateProfileRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toString(arr[1]), global::haxe.lang.Runtime.toString(arr[2]), global::haxe.lang.Runtime.toString(arr[3]));
		}

		public double userId;

		public string name;

		public string imageUrl;

		public string coverUrl;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1224700491:
				{
					// String fields all go through Runtime.toString, so a non-string value is
					// stored in its string form.
					this.name = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 71012052:
				{
					this.imageUrl = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 1199636600:
				{
					this.coverUrl = global::haxe.lang.Runtime.toString(value);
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

				case 1224700491:
				{
					return this.name;
				}

				case 71012052:
				{
					return this.imageUrl;
				}

				case 1199636600:
				{
					return this.coverUrl;
				}

				default:
				{
					// Any hash not listed falls back to HxObject.
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Lists the four fields in declaration order, ahead of the base list.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("name");
			baseArr.push("imageUrl");
			baseArr.push("coverUrl");
			base.__hx_getFields(baseArr);
		}

	}
}
