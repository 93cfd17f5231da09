/*
 * Holds one competitor's standing: an id, a position, a status, winning points, an image URL and
 * whether this entry is the local player. The constructor turns a null image URL into an empty
 * string and a missing isYou into false. fakePlayer builds a placeholder whose id equals its
 * position, and copy builds a new entry from the current fields. toString formats most fields as
 * text and ToString forwards to it, while the __hx_ methods expose the fields, copy and toString
 * to dynamic access by field-name hash.
 */
namespace lorvinor.models {
	public class CompetitorModel : haxe.lang.HxObject {
		public CompetitorModel(haxe.lang.EmptyObject empty) {
		}
		/// <summary>
		/// isYou is nullable so that callers can omit it, and imageUrl may be null; both are
		/// normalised in __hx_ctor_pf_models_CompetitorModel.
		/// </summary>
		public CompetitorModel(double id, int position, int status, double winningPoints, string imageUrl, haxe.lang.Null<bool> isYou) {
			unchecked {
				#line 26 "lorvinor/models/CompetitorModel.hx"
				global::lorvinor.models.CompetitorModel.__hx_ctor_pf_models_CompetitorModel(this, id, position, status, winningPoints, imageUrl, isYou);
			}
		}
		
		/// <summary>
		/// Fields first receive defaults and are then overwritten from the normalised arguments.
		/// </summary>
		public static void __hx_ctor_pf_models_CompetitorModel(global::lorvinor.models.CompetitorModel __temp_me361, double id, int position, int status, double winningPoints, string imageUrl, haxe.lang.Null<bool> isYou) {
			unchecked {
				#line 14 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.imageUrl = default(string);
				#line 13 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.isYou = false;
				#line 12 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.winningPoints = ((double) (0) );
				#line 11 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.status = 0;
				#line 10 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.position = 0;
				#line 27 "lorvinor/models/CompetitorModel.hx"
				// An isYou without a value counts as false.
				bool _hx_isYou = (( (isYou).hasValue ? (isYou).value : false ));;
				
				#line 28 "lorvinor/models/CompetitorModel.hx"
				// Only a null imageUrl matches here, so an empty string passes through unchanged;
				// either way, the constructor never stores null.
				if (string.Equals(imageUrl, default(string))) {
					#line 29 "lorvinor/models/CompetitorModel.hx"
					imageUrl = string.Empty;
				}
				
				#line 31 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.id = id;
				#line 32 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.position = position;
				#line 33 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.status = status;
				#line 34 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.winningPoints = winningPoints;
				#line 35 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.isYou = _hx_isYou;
				#line 36 "lorvinor/models/CompetitorModel.hx"
				__temp_me361.imageUrl = imageUrl;
			}
		}
		
		public static object __hx_createEmpty() {
			unchecked {
				#line 26 "lorvinor/models/CompetitorModel.hx"
				return new global::lorvinor.models.CompetitorModel(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		/// <summary>
		/// Unpacks arr by position in constructor order: id, position, status, winningPoints,
		/// imageUrl, isYou.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			unchecked {
				#line 26 "lorvinor/models/CompetitorModel.hx"
				return new global::lorvinor.models.CompetitorModel(global::haxe.lang.Runtime.toDouble(arr[0]), global::haxe.lang.Runtime.toInt(arr[1]), global::haxe.lang.Runtime.toInt(arr[2]), global::haxe.lang.Runtime.toDouble(arr[3]), global::haxe.lang.Runtime.toString(arr[4]), global::haxe.lang.Null<object>.ofDynamic<bool>(arr[5]));
			}
		}
		
		/// <summary>
		/// Builds a placeholder whose id is the position converted to double, with an empty image
		/// URL and isYou false. Example: fakePlayer(3, 1, 250) gives id 3, position 3, status 1 and
		/// winningPoints 250.
		/// </summary>
		public static global::lorvinor.models.CompetitorModel fakePlayer(int position, int status, double winningPoints) {
			unchecked {
				
				#line 41 "lorvinor/models/CompetitorModel.hx"
				return new global::lorvinor.models.CompetitorModel(((double) (position) ), position, status, winningPoints, default(string), default(global::haxe.lang.Null<bool>));
			}
		}
		
		
		public double id;
		
		public int position;
		
		public int status;
		
		public double winningPoints;
		
		public bool isYou;
		
		public string imageUrl;
		
		/// <summary>
		/// isYou is wrapped in a Null&lt;bool&gt; that has a value, so the copy keeps the current
		/// flag instead of defaulting to false.
		/// </summary>
		public virtual global::lorvinor.models.CompetitorModel copy() {
			unchecked {
				#line 46 "lorvinor/models/CompetitorModel.hx"
				return new global::lorvinor.models.CompetitorModel(this.id, this.position, this.status, this.winningPoints, this.imageUrl, new global::haxe.lang.Null<bool>(this.isYou, true));
			}
		}
		
		
		/// <summary>
		/// Joins id, position, status, winningPoints and isYou with labels; imageUrl is not
		/// included.
		/// </summary>
		public virtual string toString() {
			unchecked {
				#line 51 "lorvinor/models/CompetitorModel.hx"
				return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("Competitor id ", global::haxe.lang.Runtime.toString(((object) (this.id) ))), ", position = "), global::haxe.lang.Runtime.toString(((object) (this.position) ))), ", status = "), global::haxe.lang.Runtime.toString(((object) (this.status) ))), ", winningPoints = "), global::haxe.lang.Runtime.toString(((object) (this.winningPoints) ))), ", isYou = "), global::Std.@string(((object) (this.isYou) )));
			}
		}
		
		
		/// <summary>
		/// Handles numeric writes for id, position, status and winningPoints; position and status
		/// are truncated by the int cast, so 2.7 stores 2.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1663454611:
					{
						this.winningPoints = ((double) (value) );
						return value;
					}
					
					
					case 100394802:
					{
						this.status = ((int) (value) );
						return value;
					}
					
					
					case 1257939113:
					{
						this.position = ((int) (value) );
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
		}
		
		
		/// <summary>
		/// The object path also covers imageUrl and isYou, converting each value through
		/// haxe.lang.Runtime.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 71012052:
					{
						this.imageUrl = ((string) (global::haxe.lang.Runtime.toString(value)) );
						return value;
					}
					
					
					case 1096440853:
					{
						this.isYou = global::haxe.lang.Runtime.toBool(value);
						return value;
					}
					
					
					case 1663454611:
					{
						this.winningPoints = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 100394802:
					{
						this.status = ((int) (global::haxe.lang.Runtime.toInt(value)) );
						return value;
					}
					
					
					case 1257939113:
					{
						this.position = ((int) (global::haxe.lang.Runtime.toInt(value)) );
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
		}
		
		
		/// <summary>
		/// copy and toString come back as Closures bound to this instance, and fields are returned
		/// boxed.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 946786476:
					{
						return new global::haxe.lang.Closure(this, "toString", 946786476);
					}
					
					
					case 1103412149:
					{
						return new global::haxe.lang.Closure(this, "copy", 1103412149);
					}
					
					
					case 71012052:
					{
						return this.imageUrl;
					}
					
					
					case 1096440853:
					{
						return this.isYou;
					}
					
					
					case 1663454611:
					{
						return this.winningPoints;
					}
					
					
					case 100394802:
					{
						return this.status;
					}
					
					
					case 1257939113:
					{
						return this.position;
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
		}
		
		
		/// <summary>
		/// position and status are widened to double on this numeric path.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1663454611:
					{
						return this.winningPoints;
					}
					
					
					case 100394802:
					{
						return ((double) (this.status) );
					}
					
					
					case 1257939113:
					{
						return ((double) (this.position) );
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
		}
		
		
		/// <summary>
		/// Neither copy nor toString takes arguments, so dynargs is not read.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 946786476:
					{
						return this.toString();
					}
					
					
					case 1103412149:
					{
						return this.copy();
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Adds this class's six field names to baseArr before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("imageUrl");
				baseArr.push("isYou");
				baseArr.push("winningPoints");
				baseArr.push("status");
				baseArr.push("position");
				baseArr.push("id");
				{
					#line 6 "lorvinor/models/CompetitorModel.hx"
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		/// <summary>
		/// Makes the standard .NET calls, such as string.Format or string concatenation, produce
		/// the same text as toString.
		/// </summary>
		public override string ToString() {
			unchecked {
				#line 6 "lorvinor/models/CompetitorModel.hx"
				return this.toString();
			}
		}
		
	}
}
