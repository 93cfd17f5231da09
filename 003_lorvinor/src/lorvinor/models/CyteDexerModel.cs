/*
 * Stores what is shown for one seated player: seat number, name, id, image, chip total, level and
 * progress, hand name, current bet, cards, last action, chat line and dealer flag. The public
 * constructor sets every field to a fixed starting value, and reset clears only the fields tied to
 * the current round. The __hx_ overrides give the haxe.lang runtime typed reads, writes and calls
 * keyed by a field hash, and pass any hash they do not know to the HxObject base. Numeric fields
 * appear in both the object path and the double (_f) path, so a new numeric field must be added to
 * both.
 */
using System;


namespace lorvinor.models {
	public class CyteDexerModel : haxe.lang.HxObject {
		
		/// <summary>
		/// Runs none of the field setup, so fields keep plain C# defaults: strings and cards are
		/// null, numbers are 0 and id has no value. __hx_createEmpty uses this form.
		/// </summary>
		public CyteDexerModel(haxe.lang.EmptyObject empty) {
		}
		
		public CyteDexerModel() {
			lorvinor.models.CyteDexerModel.__hx_ctor_pf_models_CyteDexerModel(this);
		}
		
		
		/// <summary>
		/// Shared initializer behind the public constructor. handName and lastChatMessage start as
		/// empty strings, but name and imageUrl start as null, and cards starts as null rather than
		/// an empty array, so readers must check for null.
		/// </summary>
		public static void __hx_ctor_pf_models_CyteDexerModel(lorvinor.models.CyteDexerModel self) {
			self.isDealer = false;
			self.lastChatMessage = (string.Empty);
			self.lastActionId = 0;
			self.cards = null;
			self.betAmount = 0.0;
			self.handName = (string.Empty);
			self.levelProgress = 0.0;
			self.level = 0;
			self.totalChipsAmount = 0.0;
			self.imageUrl = null;
			// id starts with no value rather than 0, which lets "not yet known" be told apart from
			// an id of 0.
			self.id = default(global::haxe.lang.Null<double>);
			self.name = null;
			self.seatId = 0;
		}
		
		
		public static new object __hx_createEmpty() {
			return new lorvinor.models.CyteDexerModel(haxe.lang.EmptyObject.EMPTY);
		}
		
		
		/// <summary>
		/// The argument array is ignored, because the only full constructor takes no parameters.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			return new lorvinor.models.CyteDexerModel();
		}
		
		
		public int seatId;
		
		public string name;
		
		/// <summary>
		/// Nullable double, so it is read and written only through the object path; the _f
		/// overrides leave it to the base class.
		/// </summary>
		public global::haxe.lang.Null<double> id;
		
		public string imageUrl;
		
		public double totalChipsAmount;
		
		public int level;
		
		public double levelProgress;
		
		public string handName;
		
		public double betAmount;
		
		public global::Array<int> cards;
		
		public int lastActionId;
		
		public string lastChatMessage;
		
		public bool isDealer;
		
		
		/// <summary>
		/// Clears only bet, cards, last action and chat line. Seat, name, id, image, chips, level,
		/// levelProgress, handName and isDealer keep their values.
		/// </summary>
		public virtual void reset() {
			this.betAmount = 0.0;
			this.cards = null;
			this.lastActionId = 0;
			this.lastChatMessage = (string.Empty);
		}
		
		
		/// <summary>
		/// Fast path for writes that are already doubles. Int fields are truncated toward zero, so
		/// 3.9 stored into level becomes 3 and -1.5 becomes -1. Strings, cards, isDealer and id are
		/// not handled here and fall to the base class.
		/// </summary>
		public override double __hx_setField_f(string @field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1118265767:
				{
					this.lastActionId = ((int) (value) );
					return value;
				}
				
				
				case 849513993:
				{
					this.betAmount = ((double) (value) );
					return value;
				}
				
				
				case 2136403281:
				{
					this.levelProgress = ((double) (value) );
					return value;
				}
				
				
				case 1919096196:
				{
					this.level = ((int) (value) );
					return value;
				}
				
				
				case 1467030779:
				{
					this.totalChipsAmount = ((double) (value) );
					return value;
				}
				
				
				case 1660489024:
				{
					this.seatId = ((int) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Object path for every stored field. Each value is converted through the matching
		/// haxe.lang.Runtime helper before it is stored, and the original object is returned
		/// unchanged.
		/// </summary>
		public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1006781859:
				{
					this.isDealer = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
					return value;
				}
				
				
				case 1446488857:
				{
					this.lastChatMessage = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1118265767:
				{
					this.lastActionId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				case 1092614307:
				{
					// The value must be a haxe Array, and the C# cast fails for any other type. It
					// is then converted to Array<int>.
					this.cards = ( (global::Array<int>) (global::Array<object>.__hx_cast<int>(((global::Array) (value) )) ) );
					return value;
				}
				
				
				case 849513993:
				{
					this.betAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1095544154:
				{
					this.handName = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 2136403281:
				{
					this.levelProgress = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 1919096196:
				{
					this.level = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				case 1467030779:
				{
					this.totalChipsAmount = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 71012052:
				{
					this.imageUrl = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 23515:
				{
					// Wraps the dynamic value into the nullable id through ofDynamic.
					this.id = global::haxe.lang.Null<object>.ofDynamic<double>(value);
					return value;
				}
				
				
				case 1224700491:
				{
					this.name = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1660489024:
				{
					this.seatId = ((int) (global::haxe.lang.Runtime.toInt(value)) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// The hash for reset returns a Closure bound to this instance, so the runtime can call the
		/// method later. Every other known hash returns the field boxed as object.
		/// </summary>
		public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1724402127:
				{
					return new global::haxe.lang.Closure(this, "reset", 1724402127);
				}
				
				
				case 1006781859:
				{
					return this.isDealer;
				}
				
				
				case 1446488857:
				{
					return this.lastChatMessage;
				}
				
				
				case 1118265767:
				{
					return this.lastActionId;
				}
				
				
				case 1092614307:
				{
					return this.cards;
				}
				
				
				case 849513993:
				{
					return this.betAmount;
				}
				
				
				case 1095544154:
				{
					return this.handName;
				}
				
				
				case 2136403281:
				{
					return this.levelProgress;
				}
				
				
				case 1919096196:
				{
					return this.level;
				}
				
				
				case 1467030779:
				{
					return this.totalChipsAmount;
				}
				
				
				case 71012052:
				{
					return this.imageUrl;
				}
				
				
				case 23515:
				{
					// id is unwrapped through toDynamic instead of being returned as the
					// Null<double> struct.
					return this.id.toDynamic();
				}
				
				
				case 1224700491:
				{
					return this.name;
				}
				
				
				case 1660489024:
				{
					return this.seatId;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns int fields widened to double, so a level of 7 reads back as 7.0. Only the six
		/// numeric fields are handled here.
		/// </summary>
		public override double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1118265767:
				{
					return this.lastActionId;
				}
				
				
				case 849513993:
				{
					return this.betAmount;
				}
				
				
				case 2136403281:
				{
					return this.levelProgress;
				}
				
				
				case 1919096196:
				{
					return this.level;
				}
				
				
				case 1467030779:
				{
					return this.totalChipsAmount;
				}
				
				
				case 1660489024:
				{
					return this.seatId;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// The reset case falls through to return null because reset is void. dynargs is not read.
		/// </summary>
		public override object __hx_invokeField(string @field, int hash, global::Array dynargs) {
			switch (hash) {
				case 1724402127:
				{
					this.reset();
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
		/// Appends this class's field names before the base class appends its own. The list matches
		/// the fields handled by __hx_setField.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("isDealer");
			baseArr.push("lastChatMessage");
			baseArr.push("lastActionId");
			baseArr.push("cards");
			baseArr.push("betAmount");
			baseArr.push("handName");
			baseArr.push("levelProgress");
			baseArr.push("level");
			baseArr.push("totalChipsAmount");
			baseArr.push("imageUrl");
			baseArr.push("id");
			baseArr.push("name");
			baseArr.push("seatId");
			base.__hx_getFields(baseArr);
		}
		
		
	}
}
