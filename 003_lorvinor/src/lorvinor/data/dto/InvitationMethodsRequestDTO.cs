/*
 * Carries the user id, a bonus flag and a flow string for the invitation methods query. Unlike the
 * response types beside it, it has no __mapFrom and does not implement IMappedData, so it is only
 * built from values, never filled from a reply. The three-value constructor sets the fields
 * through a static helper. The reflection overrides pick a field by the hash argument and hand
 * unknown hashes to the base object.
 */
namespace lorvinor.data.dto{
	/// <summary>
	/// Query of the invitation methods request.
	/// </summary>
	public class InvitationMethodsRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves userId at 0, useBonus false and flow null; __hx_createEmpty uses it to make a
		/// blank instance for the runtime to fill.
		/// </summary>
		public InvitationMethodsRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		public InvitationMethodsRequestDTO(double userId, bool useBonus, string flow) {
			global::lorvinor.data.dto.InvitationMethodsRequestDTO.__hx_ctor_pf_data_dto_InvitationMethodsRequestDTO(this, userId, useBonus, flow);
		}

		/// <summary>
		/// Being static, it sets up whichever instance is passed first, not only one made by the
		/// constructor.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_InvitationMethodsRequestDTO(global::lorvinor.data.dto.InvitationMethodsRequestDTO __temp_me1, double userId, bool useBonus, string flow) {
			__temp_me1.userId = userId;
			__temp_me1.useBonus = useBonus;
			__temp_me1.flow = flow;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.InvitationMethodsRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		/// <summary>
		/// Reads values by position: arr[0] becomes userId, arr[1] useBonus, arr[2] flow, so
		/// callers must use the constructor's order.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new global::lorvinor.data.dto.InvitationMethodsRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toBool(arr[1]), global::haxe.lang.Runtime.toString(arr[2]));
		}

		public double userId;

		public bool useBonus;

		public string flow;

		/// <summary>
		/// Only the hash decides the branch; the value is converted to the field's type, but the
		/// unconverted value is what is returned.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 2120403160:
				{
					this.useBonus = global::haxe.lang.Runtime.toBool(value);
					return value;
				}

				case 1136531438:
				{
					this.flow = global::haxe.lang.Runtime.toString(value);
					return value;
				}

				// Any other hash goes to the base object with all arguments unchanged.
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

				case 2120403160:
				{
					return this.useBonus;
				}

				case 1136531438:
				{
					return this.flow;
				}

				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Own names go in first, so the base's names follow userId, useBonus and flow.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("useBonus");
			baseArr.push("flow");
			base.__hx_getFields(baseArr);
		}

	}
}
