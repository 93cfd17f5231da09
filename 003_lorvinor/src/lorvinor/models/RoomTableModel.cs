/*
 * Describes one table choice: id, title, lock state, minimum level, buy-in range and default
 * buy-in, blinds, image and an isCommingSoon flag, plus isDefault and unlockLeagueName. The
 * constructor stores eleven values and turns the optional isCommingSoon argument into a bool that
 * defaults to false. isDefault and unlockLeagueName are not constructor inputs, so they can only
 * be set through the dynamic setter. The __hx_ overrides give the haxe.lang runtime hash-keyed
 * access to all thirteen fields.
 */
using System;

namespace lorvinor.models {
	public class RoomTableModel : haxe.lang.HxObject {
		
		public RoomTableModel(haxe.lang.EmptyObject empty) {
		}
		
		/// <summary>
		/// smallBlind comes before bigBlind in the parameter list, the reverse of the field
		/// declaration order. Keep the argument order in mind when calling.
		/// </summary>
		public RoomTableModel(double id, string title, bool isLocked, double minLevel, double minBuyIn, double maxBuyIn, double smallBlind, double bigBlind, double deafultBuyIn, string image, global::haxe.lang.Null<bool> isCommingSoon) {
			lorvinor.models.RoomTableModel.__hx_ctor_pf_models_RoomTableModel(this, id, title, isLocked, minLevel, minBuyIn, maxBuyIn, smallBlind, bigBlind, deafultBuyIn, image, isCommingSoon);
		}
		
		
		public static void __hx_ctor_pf_models_RoomTableModel(lorvinor.models.RoomTableModel self, double id, string title, bool isLocked, double minLevel, double minBuyIn, double maxBuyIn, double smallBlind, double bigBlind, double deafultBuyIn, string image, global::haxe.lang.Null<bool> isCommingSoon) {
			// isDefault is reset to false on every construction. unlockLeagueName is not assigned
			// here and stays null.
			self.isDefault = false;
			// An absent isCommingSoon becomes false; a present value is stored as it is.
			bool isComingSoon = (( (((global::haxe.lang.Null<bool>) (isCommingSoon) ).hasValue) ? (((bool) (((global::haxe.lang.Null<bool>) (isCommingSoon) ).value) )) : ((bool) (false) ) ));
			self.id = id;
			self.title = title;
			self.isLocked = isLocked;
			self.minLevel = minLevel;
			self.minBuyIn = minBuyIn;
			// No check is made that minBuyIn <= deafultBuyIn <= maxBuyIn, or that smallBlind <=
			// bigBlind, so any values are stored as given.
			self.maxBuyIn = maxBuyIn;
			self.smallBlind = smallBlind;
			self.bigBlind = bigBlind;
			self.deafultBuyIn = deafultBuyIn;
			self.image = image;
			self.isCommingSoon = isComingSoon;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.RoomTableModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static new object __hx_create(global::Array arr) {
			// Argument positions are 0 id, 1 title, 2 isLocked, 3 minLevel, 4 minBuyIn, 5
			// maxBuyIn, 6 smallBlind, 7 bigBlind, 8 deafultBuyIn, 9 image and 10 isCommingSoon.
			// Position 10 goes through ofDynamic, so a null entry gives false.
			return new lorvinor.models.RoomTableModel(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), global::haxe.lang.Runtime.toString(arr[1]), ((bool) (global::haxe.lang.Runtime.toBool(arr[2])) ), global::haxe.lang.Runtime.toDouble(arr[3]), global::haxe.lang.Runtime.toDouble(arr[4]), global::haxe.lang.Runtime.toDouble(arr[5]), global::haxe.lang.Runtime.toDouble(arr[6]), global::haxe.lang.Runtime.toDouble(arr[7]), global::haxe.lang.Runtime.toDouble(arr[8]), global::haxe.lang.Runtime.toString(arr[9]), global::haxe.lang.Null<object>.ofDynamic<bool>(arr[10]));
		}
		
		
		public double id;
		
		public string title;
		
		public bool isLocked;
		
		public double minLevel;
		
		public double minBuyIn;
		
		public double maxBuyIn;
		
		public double bigBlind;
		
		public double smallBlind;
		
		public double deafultBuyIn;
		
		public bool isCommingSoon;
		
		public string image;
		
		/// <summary>
		/// Set to false by the constructor and changed only through __hx_setField.
		/// </summary>
		public bool isDefault;
		
		/// <summary>
		/// Not set by any constructor, so it is null until written through __hx_setField.
		/// </summary>
		public string unlockLeagueName;
		
		
		/// <summary>
		/// Double fast path for the seven numeric fields. Every one of them is a double, so no
		/// truncation happens here.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1301598708:
				{
					this.deafultBuyIn = ((double) (value) );
					return value;
				}
				
				
				case 1612267278:
				{
					this.smallBlind = ((double) (value) );
					return value;
				}
				
				
				case 1787097205:
				{
					this.bigBlind = ((double) (value) );
					return value;
				}
				
				
				case 1695822727:
				{
					this.maxBuyIn = ((double) (value) );
					return value;
				}
				
				
				case 841895385:
				{
					this.minBuyIn = ((double) (value) );
					return value;
				}
				
				
				case 1771733650:
				{
					this.minLevel = ((double) (value) );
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
		
		
		/// <summary>
		/// Object path for all thirteen fields. It is the only route to set isDefault and
		/// unlockLeagueName after construction.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 274838910:
				{
					this.unlockLeagueName = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 532829687:
				{
					this.isDefault = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1030299483:
				{
					this.image = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 2042398567:
				{
					this.isCommingSoon = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1301598708:
				{
					this.deafultBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1612267278:
				{
					this.smallBlind = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1787097205:
				{
					this.bigBlind = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1695822727:
				{
					this.maxBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 841895385:
				{
					this.minBuyIn = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1771733650:
				{
					this.minLevel = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 842047636:
				{
					this.isLocked = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 272307608:
				{
					this.title = global::haxe.lang.Runtime.toString(value);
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
		
		
		/// <summary>
		/// Returns any of the thirteen fields boxed as object, and sends unknown hashes to the base
		/// class.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 274838910:
				{
					return this.unlockLeagueName;
				}
				
				
				case 532829687:
				{
					return this.isDefault;
				}
				
				
				case 1030299483:
				{
					return this.image;
				}
				
				
				case 2042398567:
				{
					return this.isCommingSoon;
				}
				
				
				case 1301598708:
				{
					return this.deafultBuyIn;
				}
				
				
				case 1612267278:
				{
					return this.smallBlind;
				}
				
				
				case 1787097205:
				{
					return this.bigBlind;
				}
				
				
				case 1695822727:
				{
					return this.maxBuyIn;
				}
				
				
				case 841895385:
				{
					return this.minBuyIn;
				}
				
				
				case 1771733650:
				{
					return this.minLevel;
				}
				
				
				case 842047636:
				{
					return this.isLocked;
				}
				
				
				case 272307608:
				{
					return this.title;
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
		/// Returns the seven numeric fields unboxed. Strings and bools fall to the base class.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1301598708:
				{
					return this.deafultBuyIn;
				}
				
				
				case 1612267278:
				{
					return this.smallBlind;
				}
				
				
				case 1787097205:
				{
					return this.bigBlind;
				}
				
				
				case 1695822727:
				{
					return this.maxBuyIn;
				}
				
				
				case 841895385:
				{
					return this.minBuyIn;
				}
				
				
				case 1771733650:
				{
					return this.minLevel;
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
		/// Lists the thirteen fields, newest-declared first, ahead of whatever the base class
		/// appends.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("unlockLeagueName");
			baseArr.push("isDefault");
			baseArr.push("image");
			baseArr.push("isCommingSoon");
			baseArr.push("deafultBuyIn");
			baseArr.push("smallBlind");
			baseArr.push("bigBlind");
			baseArr.push("maxBuyIn");
			baseArr.push("minBuyIn");
			baseArr.push("minLevel");
			baseArr.push("isLocked");
			baseArr.push("title");
			baseArr.push("id");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
