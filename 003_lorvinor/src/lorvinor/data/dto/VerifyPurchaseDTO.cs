/*
 * Holds the three values read from a purchase verification reply. VerifyPurchaseResponseDTO
 * creates one and hands it the nested reply through __mapFrom. Each of the keys "Success",
 * "TotalChips" and "AddedChips" is checked and converted on its own. The __hx_ overrides let the
 * runtime reach the fields and both mapping methods by name and hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// The outcome of a verified purchase: whether it went through and the chips the player has now.
	/// </summary>
	public class VerifyPurchaseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		public VerifyPurchaseDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// Starts with success false and both chip counts at 0. A reply missing a key therefore
		/// leaves that default in place on a new instance.
		/// </summary>
		public VerifyPurchaseDTO() {
			global::lorvinor.data.dto.VerifyPurchaseDTO.__hx_ctor_pf_data_dto_VerifyPurchaseDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_VerifyPurchaseDTO(global::lorvinor.data.dto.VerifyPurchaseDTO __temp_me853) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.VerifyPurchaseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.VerifyPurchaseDTO();
		}

		public bool success;

		public double totalChips;

		/// <summary>
		/// Filled from "AddedChips". The mapping never sets it from totalChips or any other field.
		/// </summary>
		public double addedChips;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// Keys are checked one by one, so a partial reply still fills what it has. The reply
			// {"Success": true, "TotalChips": 1500} on a new instance gives success true,
			// totalChips 1500 and addedChips 0.
			if (global::Reflect.hasField(__data, "Success")) {
				// The raw value is passed through Runtime.toBool, not cast, before it is stored.
				this.success = global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.getField(__data, "Success", 94326179, false));
			}

			if (global::Reflect.hasField(__data, "TotalChips")) {
				this.totalChips = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "TotalChips", 1124837091, false))) );
			}

			if (global::Reflect.hasField(__data, "AddedChips")) {
				this.addedChips = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "AddedChips", 1299780711, false))) );
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 944645571:
				{
					// The hashes in these accessors go with the field names. The hashes in
					// __mapFrom go with the reply's key names, so the two sets differ.
					this.success = global::haxe.lang.Runtime.toBool(value);
					return value;
				}

				case 1281008323:
				{
					this.totalChips = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 1455951943:
				{
					this.addedChips = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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
				case 662047574:
				{
					// Returns a Closure bound to this instance, so the runtime can call the
					// mapping method later.
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 944645571:
				{
					return this.success;
				}

				case 1281008323:
				{
					return this.totalChips;
				}

				case 1455951943:
				{
					return this.addedChips;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 662047574:
				{
					// The runtime passes the DataMapper in dynargs[0] and the raw reply in
					// dynargs[1].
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
			// Neither mapping method returns a value, so a dynamic call to either one yields null.
			return null;
		}

		/// <summary>
		/// Declaration order, then the base class's field names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("success");
			baseArr.push("totalChips");
			baseArr.push("addedChips");
			base.__hx_getFields(baseArr);
		}

	}
}
