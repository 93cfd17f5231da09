/*
 * Maps one Key and Value pair from a server reply into a string and a double, as used for the
 * benefits list of LeagueInfoDTO. __mapFrom copies each key only when it is present, so a partly
 * filled reply updates only some fields. Reflection by hash gives the runtime access to both
 * fields and to the two mapping methods, either as closures or by direct invocation.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// A named number from the server, such as a league benefit.
	/// </summary>
	public class KeyFloatValuePairDTO : global::haxe.lang.HxObject, global::coma.mapper.IMappedData {
		public KeyFloatValuePairDTO(global::haxe.lang.EmptyObject empty) {
		}

		public KeyFloatValuePairDTO() {
			global::lorvinor.data.dto.KeyFloatValuePairDTO.__hx_ctor_pf_data_dto_KeyFloatValuePairDTO(this);
		}

		public static void __hx_ctor_pf_data_dto_KeyFloatValuePairDTO(global::lorvinor.data.dto.KeyFloatValuePairDTO __temp_me969) {
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.KeyFloatValuePairDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.KeyFloatValuePairDTO();
		}

		/// <summary>
		/// Null until a reply with a Key entry is mapped or the field is set.
		/// </summary>
		public string key;

		/// <summary>
		/// Defaults to 0, which can't be told apart from a real Value of 0 once mapped.
		/// </summary>
		public double value;

		/// <summary>
		/// Copies only the keys present in the reply; absent keys leave their fields as they were.
		/// </summary>
		public virtual void __mapFrom(global::coma.mapper.DataMapper __context, object __data) {
			// A present Key is converted to a string, so a non-string value in the reply still
			// gives a string key.
			if (global::Reflect.hasField(__data, "Key")) {
				this.key = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(__data, "Key", 3752319, false));
			}

			// A present Value is converted to a double; a reply of 3 ends up as 3.0.
			if (global::Reflect.hasField(__data, "Value")) {
				this.value = ((double) (global::haxe.lang.Runtime.toDouble(global::haxe.lang.Runtime.getField(__data, "Value", 1155919697, false))) );
			}

		}

		public virtual void __resolveFrom(global::coma.mapper.DataMapper __context, object __data) {
		}

		/// <summary>
		/// Inside this method value means the parameter, so the field has to be written as
		/// this.value.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 5343647:
				{
					this.key = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				case 834174833:
				{
					this.value = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
			}
		}

		/// <summary>
		/// The two mapping method hashes come first and yield closures; the field hashes yield the
		/// stored values.
		/// </summary>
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

				case 5343647:
				{
					return this.key;
				}

				case 834174833:
				{
					return this.value;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// dynargs[0] is cast to DataMapper and dynargs[1] passed as the data; a wrong type in the
		/// first slot throws InvalidCastException.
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
			// Reached only after one of the two mapping calls, neither of which returns a value.
			return null;
		}

		/// <summary>
		/// Lists key then value, then the base's own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("key");
			baseArr.push("value");
			base.__hx_getFields(baseArr);
		}

	}
}
