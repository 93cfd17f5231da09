/*
 * Holds a friend-invitation report of nine values: user, result, communication type, invited ids,
 * screen, version, url id, platform and a bonus flag. It is built either from typed constructor
 * arguments or from a positional argument array, and the haxe.lang runtime reads and writes the
 * fields by name through switches keyed on each field's hash. Both public constructors that take
 * values go through one static initializer, which stores the incoming double version as a string
 * by way of VersionConverter.convertVersion. Numeric fields have a double-typed getter and setter
 * pair alongside the object-typed pair. Both pairs must use the same hash for a field, or it
 * becomes reachable one way and not the other.
 */
using System;
namespace lorvinor.data.dto{
	public class ReportInviteFriendsRequestDTO : global::haxe.lang.HxObject {
		
		/// <summary>
		/// Leaves every field at its default value; __hx_createEmpty uses it so the runtime can
		/// allocate an instance and then fill it field by field by name.
		/// </summary>
		public ReportInviteFriendsRequestDTO(global::haxe.lang.EmptyObject empty) {
		}
		
		public ReportInviteFriendsRequestDTO(double userId, string result, string commType, global::Array<object> facebookIds, double screen, double version, double urlId, int platform, bool useBonus) {
			unchecked {
				global::lorvinor.data.dto.ReportInviteFriendsRequestDTO.__hx_ctor_pf_data_dto_ReportInviteFriendsRequestDTO(this, userId, result, commType, facebookIds, screen, version, urlId, platform, useBonus);
			}
		}
		/// <summary>
		/// Does the field assignment on an instance that already exists, so a caller holding an
		/// instance can run it directly; version is the only argument converted rather than stored
		/// as passed.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_ReportInviteFriendsRequestDTO(global::lorvinor.data.dto.ReportInviteFriendsRequestDTO __temp_me309, double userId, string result, string commType, global::Array<object> facebookIds, double screen, double version, double urlId, int platform, bool useBonus) {
			unchecked {
				__temp_me309.userId = userId;
				__temp_me309.result = result;
				__temp_me309.commType = commType;
				__temp_me309.facebookIds = facebookIds;
				__temp_me309.screen = screen;
				__temp_me309.version = global::lorvinor.data.VersionConverter.convertVersion(version);
				__temp_me309.urlId = urlId;
				__temp_me309.platform = platform;
				__temp_me309.useBonus = useBonus;
			}
		}
		
		public static new object __hx_createEmpty() {
			unchecked {
				return new global::lorvinor.data.dto.ReportInviteFriendsRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
			}
		}
		
		/// <summary>
		/// Rebuilds the object from an untyped array in constructor order, userId at index 0
		/// through useBonus at index 8; arr[3] is cast straight to Array, so a non-array value in
		/// that slot makes the cast fail, while the other slots go through Runtime conversions.
		/// </summary>
		public static new object __hx_create(global::Array arr) {
			unchecked {
				return new global::lorvinor.data.dto.ReportInviteFriendsRequestDTO(((double) (global::haxe.lang.Runtime.toDouble(arr[0])) ), ((string) (global::haxe.lang.Runtime.toString(arr[1])) ), ((string) (global::haxe.lang.Runtime.toString(arr[2])) ), ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (arr[3]) ))) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[4])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[5])) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[6])) ), ((int) (global::haxe.lang.Runtime.toInt(arr[7])) ), ((bool) (global::haxe.lang.Runtime.toBool(arr[8])) ));
			}
		}
		
		/// <summary>
		/// Numeric write path covering only the four double or int fields; platform is cast to int,
		/// which drops the fraction, so writing 2.9 stores 2 yet still returns 2.9. Every other
		/// name, version included, goes to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1744417459:
					{
						this.platform = ((int) (value) );
						return value;
					}
					
					
					case 697197866:
					{
						this.urlId = value;
						return value;
					}
					
					
					case 1197292396:
					{
						this.screen = value;
						return value;
					}
					
					
					case 1106197254:
					{
						this.userId = value;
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
		/// Object-typed write for all nine fields; the value returned is the caller's original, not
		/// the converted one stored in the field.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2120403160:
					{
						this.useBonus = ((bool) (global::haxe.lang.Runtime.toBool(value)) );
						return value;
					}
					
					
					case 1744417459:
					{
						this.platform = global::haxe.lang.Runtime.toInt(value);
						return value;
					}
					
					
					case 697197866:
					{
						this.urlId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 2096228120:
					{
						// Stores the string as given with no VersionConverter call, so a version
						// set by name can differ in form from one set by a constructor.
						this.version = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1197292396:
					{
						this.screen = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					case 1448689810:
					{
						this.facebookIds = ((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (value) ))) );
						return value;
					}
					
					
					case 902188518:
					{
						this.commType = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 142895325:
					{
						this.result = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1106197254:
					{
						this.userId = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
						return value;
					}
					
					
					default:
					{
						return base.__hx_setField(field, hash, value, handleProperties);
					}
					
				}
				
			}
		}
		
		
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2120403160:
					{
						return this.useBonus;
					}
					
					
					case 1744417459:
					{
						return this.platform;
					}
					
					
					case 697197866:
					{
						return this.urlId;
					}
					
					
					case 2096228120:
					{
						return this.version;
					}
					
					
					case 1197292396:
					{
						return this.screen;
					}
					
					
					case 1448689810:
					{
						return this.facebookIds;
					}
					
					
					case 902188518:
					{
						return this.commType;
					}
					
					
					case 142895325:
					{
						return this.result;
					}
					
					
					case 1106197254:
					{
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns each numeric field as a double; platform widens from int without loss.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1744417459:
					{
						return this.platform;
					}
					
					
					case 697197866:
					{
						return this.urlId;
					}
					
					
					case 1197292396:
					{
						return this.screen;
					}
					
					
					case 1106197254:
					{
						return this.userId;
					}
					
					
					default:
					{
						return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Pushes this class's nine field names ahead of whatever the base class adds, so a field
		/// listing shows these first.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("useBonus");
				baseArr.push("platform");
				baseArr.push("urlId");
				baseArr.push("version");
				baseArr.push("screen");
				baseArr.push("facebookIds");
				baseArr.push("commType");
				baseArr.push("result");
				baseArr.push("userId");
				{
					base.__hx_getFields(baseArr);
				}
				
			}
		}
		
		
		public double userId;
		
		public string result;
		
		public string commType;
		
		public global::Array<object> facebookIds;
		
		public double screen;
		
		/// <summary>
		/// Kept as a string although both value-taking constructors receive a double.
		/// </summary>
		public string version;
		
		public double urlId;
		
		public int platform;
		
		public bool useBonus;
		
	}
}
