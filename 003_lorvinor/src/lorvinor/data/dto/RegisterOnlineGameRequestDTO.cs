namespace lorvinor.data.dto{
	/// <summary>
	/// Body of the online game registration: the buy-in, whether a new table is wanted, and the measured network delay.
	/// </summary>
	public class RegisterOnlineGameRequestDTO : global::haxe.lang.HxObject {
		/// <summary>
		/// Leaves every field at its default, which is 0 for the numbers and false for isNewTable.
		/// </summary>
		public RegisterOnlineGameRequestDTO(global::haxe.lang.EmptyObject empty) {
		}

		/// <summary>
		/// The argument order is userId, buyIn, isNewTable, networkDelay. __hx_create reads the
		/// array slots in this order.
		/// </summary>
		public RegisterOnlineGameRequestDTO(double userId, double buyIn, bool isNewTable, double networkDelay) {
			global::lorvinor.data.dto.RegisterOnlineGameRequestDTO.__hx_ctor_pf_data_dto_RegisterOnlineGameRequestDTO(this, userId, buyIn, isNewTable, networkDelay);
		}

		public static void __hx_ctor_pf_data_dto_RegisterOnlineGameRequestDTO(global::lorvinor.data.dto.RegisterOnlineGameRequestDTO __temp_me696, double userId, double buyIn, bool isNewTable, double networkDelay) {
			__temp_me696.userId = userId;
			__temp_me696.buyIn = buyIn;
			__temp_me696.isNewTable = isNewTable;
			__temp_me696.networkDelay = networkDelay;
		}

		public static new object __hx_createEmpty() {
			return new global::lorvinor.data.dto.RegisterOnlineGameRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}

		public static new object __hx_create(global::Array arr) {
			// The array [7, 500, true, 120] gives userId 7, buyIn 500, isNewTable true and
			// networkDelay 120.
			return new global::lorvinor.data.dto.RegisterOnlineGameRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), global::haxe.lang.Runtime.toBool(arr[2]), ((double) (global::haxe.lang.Runtime.toDouble(arr[3])) ));
		}

		public double userId;

		public double buyIn;

		public bool isNewTable;

		public double networkDelay;

		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1106197254:
				{
					this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 989257931:
				{
					this.buyIn = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}

				case 685575576:
				{
					// The runtime value is converted with Runtime.toBool before it is stored.
					this.isNewTable = global::haxe.lang.Runtime.toBool(value);
					return value;
				}

				case 1273613301:
				{
					this.networkDelay = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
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

				case 989257931:
				{
					return this.buyIn;
				}

				case 685575576:
				{
					return this.isNewTable;
				}

				case 1273613301:
				{
					return this.networkDelay;
				}

				default:
				{
					// Unmatched hashes go to the base class, so the switch need only list this
					// class's own fields.
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
			}
		}

		/// <summary>
		/// Field names go out in declaration order, followed by the base names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("userId");
			baseArr.push("buyIn");
			baseArr.push("isNewTable");
			baseArr.push("networkDelay");
			base.__hx_getFields(baseArr);
		}

	}
}
