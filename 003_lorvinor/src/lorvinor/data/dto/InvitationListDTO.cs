/*
 * Holds the invitation list reply and fills it from the "Result" key through __mapFrom. For each
 * entry it creates an InvitationDTO and lets that child map itself with the same mapper. The __hx_
 * methods let the haxe runtime read and write the list and call the mapping methods by hash.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// The invitation methods the server offers.
	/// </summary>
	public class InvitationListDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		/// <summary>
		/// Leaves result null; __hx_createEmpty goes through here.
		/// </summary>
		public InvitationListDTO(global::haxe.lang.EmptyObject empty) {
		}

		public InvitationListDTO() {
			global::lorvinor.data.dto.InvitationListDTO.__hx_ctor_pf_data_dto_InvitationListDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_InvitationListDTO(global::lorvinor.data.dto.InvitationListDTO __temp_me536) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.InvitationListDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.InvitationListDTO();
		}

		/// <summary>
		/// Holds InvitationDTO items or nulls, in the reply's order; the lowercase field name
		/// differs from the "Result" key.
		/// </summary>
		public global::Array<object> result;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			if (global::Reflect.hasField(__data, "Result")) {
				global::Array data = ((global::Array) (global::haxe.lang.Runtime.getField(__data, "Result", 1025039613, false)) );
				// A "Result" key that is present but null clears the list, while an absent key
				// keeps the previous list.
				if (data != null) {
					// A fresh list replaces any earlier one, so a second mapping does not append
					// to old entries.
					this.result = new global::Array<object>(new object[]{});
					int _g = 0;
					while (_g < ((int) (global::haxe.lang.Runtime.getField_f(data, "length", 520590566, true)) )) {
						object fieldData = data[_g];
						_g = _g + 1;
						// A null entry stays null at its index; for example, [x, null] yields two
						// items, the second one null.
						InvitationDTO child = default(InvitationDTO);
						if (fieldData != null) {
							child = new InvitationDTO();
							child.__mapFrom(__context, fieldData);
						}
						this.result.push(child);
					}
				}
				else {
					this.result = null;
				}
			}

		}

		/// <summary>
		/// Empty; all filling happens in __mapFrom.
		/// </summary>
		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 142895325:
				{
					// Casts the untyped array to Array<object>; the items are not turned into
					// InvitationDTO here.
					this.result = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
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
					return new global::haxe.lang.Closure(this, "__resolveFrom", 662047574);
				}

				case 705473286:
				{
					return new global::haxe.lang.Closure(this, "__mapFrom", 705473286);
				}

				case 142895325:
				{
					return this.result;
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
					// Takes the mapper from dynargs[0] and the data from dynargs[1]; after either
					// void call the method returns null.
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

		/// <summary>
		/// Adds result, then the base class's names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("result");
			base.__hx_getFields(baseArr);
		}

	}
}
