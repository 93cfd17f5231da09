/*
 * Wraps the reply to a purchase verification, whose single key "VerifyPurchaseResult" holds the
 * outcome. A DataMapper calls __mapFrom, which builds a new VerifyPurchaseDTO and passes it the
 * nested object and the same context. Because the nested object is new, any key missing from the
 * nested reply reads as false or 0 rather than as a value from an earlier purchase.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Answer to the purchase verification.
	/// </summary>
	public class VerifyPurchaseResponseDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Skips the initializing constructor and is reached through __hx_createEmpty.
		/// </summary>
		public VerifyPurchaseResponseDTO(global::haxe.lang.EmptyObject empty) {
		}

		public VerifyPurchaseResponseDTO() {
			global::lorvinor.data.dto.VerifyPurchaseResponseDTO.__hx_ctor_pf_data_dto_VerifyPurchaseResponseDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_VerifyPurchaseResponseDTO(global::lorvinor.data.dto.VerifyPurchaseResponseDTO __temp_me748) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.VerifyPurchaseResponseDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.VerifyPurchaseResponseDTO();
		}

		/// <summary>
		/// Null when the reply sets "VerifyPurchaseResult" to null. It is unchanged when the key is
		/// missing, so check it before reading success or the chip counts.
		/// </summary>
		public VerifyPurchaseDTO verifyPurchaseResult;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "VerifyPurchaseResult")) {
				object fieldData = global::haxe.lang.Runtime.getField(__data, "VerifyPurchaseResult", 1232198903, false);
				if (fieldData != null) {
					// A new instance on every mapping, so the results of earlier purchases are
					// never merged in.
					this.verifyPurchaseResult = new VerifyPurchaseDTO();
					this.verifyPurchaseResult.__mapFrom(__context, fieldData);
				}
				else {
					this.verifyPurchaseResult = null;
				}
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 369520855:
				{
					// A direct cast, so a value of any other non-null type throws
					// InvalidCastException.
					this.verifyPurchaseResult = ((VerifyPurchaseDTO) (value) );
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
					// Method names give back a Closure bound to this instance for later dynamic
					// calls.
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 369520855:
				{
					return this.verifyPurchaseResult;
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
					// The runtime passes the mapper in dynargs[0] and the raw reply in dynargs[1].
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
			// Both mapping methods return nothing, so a dynamic call to either one yields null.
			return null;
		}

		/// <summary>
		/// The class has a single field, listed before the base class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("verifyPurchaseResult");
			base.__hx_getFields(baseArr);
		}

	}
}
