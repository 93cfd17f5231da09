/*
 * Describes one room entry: its id, position index, lock state, the name needed to unlock it, a
 * table count, a list of tables and an isCommingSoon flag. The constructor turns the optional
 * isCommingSoon argument into a plain bool that defaults to false. The __hx_ overrides let the
 * haxe.lang runtime read and write every field by hash; id, index and tablesCount also have double
 * fast paths.
 */
using System;


namespace lorvinor.models {
	public class RoomHeaderModel : haxe.lang.HxObject {
		
		public RoomHeaderModel(haxe.lang.EmptyObject empty) {
		}
		
		/// <summary>
		/// isCommingSoon is a nullable bool, so callers can leave it out. The other six values are
		/// stored as given, with no check.
		/// </summary>
		public RoomHeaderModel(double id, double index, bool isLocked, string leagueNameToUnlock, int tablesCount, global::Array<object> tables, global::haxe.lang.Null<bool> isCommingSoon) {
			lorvinor.models.RoomHeaderModel.__hx_ctor_pf_models_RoomHeaderModel(this, id, index, isLocked, leagueNameToUnlock, tablesCount, tables, isCommingSoon);
		}
		
		
		public static void __hx_ctor_pf_models_RoomHeaderModel(lorvinor.models.RoomHeaderModel self, double id, double index, bool isLocked, string leagueNameToUnlock, int tablesCount, global::Array<object> tables, global::haxe.lang.Null<bool> isCommingSoon) {
			// An absent isCommingSoon becomes false; a present value is stored as it is.
			bool isComingSoon = (( (((global::haxe.lang.Null<bool>) (isCommingSoon) ).hasValue) ? (((bool) (((global::haxe.lang.Null<bool>) (isCommingSoon) ).value) )) : ((bool) (false) ) ));
			self.id = id;
			self.index = index;
			self.isLocked = isLocked;
			self.leagueNameToUnlock = leagueNameToUnlock;
			self.tablesCount = tablesCount;
			self.tables = tables;
			self.isCommingSoon = isComingSoon;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.RoomHeaderModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			// Positions 0 to 6 follow the constructor order. arr[5] must be a haxe Array. arr[6]
			// goes through ofDynamic, so a null entry ends up as false.
			return new lorvinor.models.RoomHeaderModel(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1])) ), ((bool) (global::haxe.lang.Runtime.toBool(arr[2])) ), global::haxe.lang.Runtime.toString(arr[3]), ((int) (global::haxe.lang.Runtime.toInt(arr[4])) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (arr[5]) ))) ), global::haxe.lang.Null<object>.ofDynamic<bool>(arr[6]));
		}
		
		
		public double id;
		
		public double index;
		
		public bool isLocked;
		
		public string leagueNameToUnlock;
		
		public int tablesCount;
		
		/// <summary>
		/// Plain bool after construction. The optional form exists only in the constructor
		/// parameter.
		/// </summary>
		public bool isCommingSoon;
		
		/// <summary>
		/// Untyped list, so its elements are not checked here. tablesCount is stored separately and
		/// is never derived from this list's length, so the two can differ.
		/// </summary>
		public global::Array<object> tables;
		
		
		/// <summary>
		/// Double fast path for id, index and tablesCount. tablesCount is truncated toward zero, so
		/// 4.8 becomes 4.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1665493482:
				{
					this.tablesCount = ((int) (value) );
					return value;
				}
				
				
				case 1041537810:
				{
					this.index = ((double) (value) );
					return value;
				}
				
				
				case 23515:
				{
					this.id = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 2086491301:
				{
					// The value must be a haxe Array, and the C# cast fails for any other type. It
					// is then converted to Array<object>.
					this.tables = ( (global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) )) ) );
					return value;
				}
				
				
				case 2042398567:
				{
					// Setting the flag here is a direct bool write, so the constructor's
					// default-to-false step does not apply.
					this.isCommingSoon = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1665493482:
				{
					this.tablesCount = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				case 822780505:
				{
					this.leagueNameToUnlock = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 842047636:
				{
					this.isLocked = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1041537810:
				{
					this.index = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 23515:
				{
					this.id = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 2086491301:
				{
					return this.tables;
				}
				
				
				case 2042398567:
				{
					return this.isCommingSoon;
				}
				
				
				case 1665493482:
				{
					return this.tablesCount;
				}
				
				
				case 822780505:
				{
					return this.leagueNameToUnlock;
				}
				
				
				case 842047636:
				{
					return this.isLocked;
				}
				
				
				case 1041537810:
				{
					return this.index;
				}
				
				
				case 23515:
				{
					return this.id;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns the three numeric fields as doubles; tablesCount is widened from int.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1665493482:
				{
					return this.tablesCount;
				}
				
				
				case 1041537810:
				{
					return this.index;
				}
				
				
				case 23515:
				{
					return this.id;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Lists the seven stored fields before the base class adds its own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("tables");
			baseArr.push("isCommingSoon");
			baseArr.push("tablesCount");
			baseArr.push("leagueNameToUnlock");
			baseArr.push("isLocked");
			baseArr.push("index");
			baseArr.push("id");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
