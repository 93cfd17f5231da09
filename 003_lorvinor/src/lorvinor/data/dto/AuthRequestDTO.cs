/*
 * Carries the values sent with an authentication request. The thirteen-argument constructor stores
 * each argument in its field and turns a null trackerId, trackerCampaignId or clickid into an
 * empty string; other null strings are kept as null. __hx_create rebuilds an instance from a
 * thirteen-slot array in constructor order. __meta__ gives twelve fields a name string, leaves
 * requestUrl out, and renames two of them: facebookToken to "accessToken" and deviceId to
 * "openUDID". The __hx_* overrides give the Haxe runtime read, write and listing access by name
 * hash.
 */
using System;

namespace lorvinor.data.dto
{
	/// <summary>
	/// Unlike AuthInfoDTO, it has no mapping methods; values come only from the constructor or from
	/// the runtime setters.
	/// </summary>
	public class AuthRequestDTO : global::haxe.lang.HxObject
	{
		/// <summary>
		/// Two-level table like AuthInfoDTO's: the outer single key wraps a table from field hash
		/// to a one-element array holding the field's name string.
		/// </summary>
		public static object __meta__;
		static AuthRequestDTO()
		{
			object __temp_meta317 = null;
			object __temp_stmt267 = null;
			object __temp_stmt268 = null;
			object __temp_stmt269 = null;
			object __temp_stmt270 = null;
			object __temp_stmt271 = null;
			object __temp_stmt272 = null;
			object __temp_stmt273 = null;
			object __temp_stmt274 = null;
			object __temp_stmt275 = null;
			object __temp_stmt276 = null;
			object __temp_stmt277 = null;
			object __temp_stmt278 = null;
			__temp_stmt267 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"userId"})}, new int[0], new double[]{});
			__temp_stmt268 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"playerMode"})}, new int[0], new double[]{});
			__temp_stmt269 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"deviceToken"})}, new int[0], new double[]{});
			__temp_stmt270 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"accessToken"})}, new int[0], new double[]{});
			__temp_stmt271 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"deviceType"})}, new int[0], new double[]{});
			__temp_stmt272 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"openUDID"})}, new int[0], new double[]{});
			__temp_stmt273 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"appModification"})}, new int[0], new double[]{});
			__temp_stmt274 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"trackerId"})}, new int[0], new double[]{});
			__temp_stmt275 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"trackerDeviceId"})}, new int[0], new double[]{});
			__temp_stmt276 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"trackerCampaignId"})}, new int[0], new double[]{});
			__temp_stmt277 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"clickid"})}, new int[0], new double[]{});
			__temp_stmt278 = new global::haxe.lang.DynamicObject(new int[]{9671866}, new object[]{new global::Array<object>(new object[]{"mver"})}, new int[0], new double[]{});
			// Hashes are ascending and each value sits at its hash's index. For example,
			// 1816136147, which is facebookToken's case in the switches, pairs with __temp_stmt270
			// holding "accessToken", and 614002193 (deviceId) pairs with "openUDID".
			__temp_meta317 = new global::haxe.lang.DynamicObject(new int[]{18432413, 57390723, 272696547, 614002193, 723693412, 911081961, 915603056, 1106197254, 1137343923, 1214653462, 1816136147, 2049735203}, new object[]{((object) (__temp_stmt273) ), ((object) (__temp_stmt269) ), ((object) (__temp_stmt276) ), ((object) (__temp_stmt272) ), ((object) (__temp_stmt268) ), ((object) (__temp_stmt275) ), ((object) (__temp_stmt271) ), ((object) (__temp_stmt267) ), ((object) (__temp_stmt274) ), ((object) (__temp_stmt278) ), ((object) (__temp_stmt270) ), ((object) (__temp_stmt277) )}, new int[0], new double[]{});
			global::lorvinor.data.dto.AuthRequestDTO.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{9342585}, new object[]{((object) (__temp_meta317) )}, new int[0], new double[]{})) );
		}
		
		
		/// <summary>
		/// Allocates without running the field assignments, so every string stays null, including
		/// the three that the main constructor turns into empty strings.
		/// </summary>
		public AuthRequestDTO(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		/// <summary>
		/// The parameter facebookToken fills the field of that name and deviceId fills deviceId;
		/// the arguments are passed on in the same order to the shared body.
		/// </summary>
		public AuthRequestDTO(double userId, int playerMode, string deviceToken, string facebookToken, string deviceType, string deviceId, string appModification, string trackerId, string trackerDeviceId, string trackerCampaignId, string clickid, string mver, string requestUrl) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
			unchecked 
			{
				global::lorvinor.data.dto.AuthRequestDTO.__hx_ctor_pf_data_dto_AuthRequestDTO(this, userId, playerMode, deviceToken, facebookToken, deviceType, deviceId, appModification, trackerId, trackerDeviceId, trackerCampaignId, clickid, mver, requestUrl);
			}
		}
		
		
		/// <summary>
		/// Assigns the fields in parameter order and applies the null-to-empty rule to three of
		/// them.
		/// </summary>
		public static void __hx_ctor_pf_data_dto_AuthRequestDTO(global::lorvinor.data.dto.AuthRequestDTO __temp_me243, double userId, int playerMode, string deviceToken, string facebookToken, string deviceType, string deviceId, string appModification, string trackerId, string trackerDeviceId, string trackerCampaignId, string clickid, string mver, string requestUrl)
		{
		    unchecked
		    {
		        __temp_me243.userId = userId;
		        __temp_me243.playerMode = playerMode;
		        __temp_me243.deviceToken = deviceToken;
		        __temp_me243.facebookToken = facebookToken;
		        __temp_me243.deviceType = deviceType;
		        __temp_me243.deviceId = deviceId;
		        __temp_me243.appModification = appModification;
		        // Only null is replaced, so an empty string passed in and a null passed in both
		        // end up as "". Any other value is stored unchanged.
		        if ((trackerId == default(string)))
		        {
		            __temp_me243.trackerId = string.Empty;
		        }
		        else
		        {
		            __temp_me243.trackerId = trackerId;
		        }
		        
		        __temp_me243.trackerDeviceId = trackerDeviceId;
		        if ((trackerCampaignId == default(string)))
		        {
		            __temp_me243.trackerCampaignId = string.Empty;
		        }
		        else
		        {
		            __temp_me243.trackerCampaignId = trackerCampaignId;
		        }
		        
		        if ((clickid == default(string)))
		        {
		            __temp_me243.clickid = string.Empty;
		        }
		        else
		        {
		            __temp_me243.clickid = clickid;
		        }
		        
		        // mver and requestUrl get no null handling and may stay null.
		        __temp_me243.mver = mver;
		        __temp_me243.requestUrl = requestUrl;
		    }
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::lorvinor.data.dto.AuthRequestDTO(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			return new global::lorvinor.data.dto.AuthRequestDTO(global::haxe.lang.Runtime.toDouble(arr[0]), ((int) (global::haxe.lang.Runtime.toInt(arr[1])) ), global::haxe.lang.Runtime.toString(arr[2]), global::haxe.lang.Runtime.toString(arr[3]), global::haxe.lang.Runtime.toString(arr[4]), global::haxe.lang.Runtime.toString(arr[5]), global::haxe.lang.Runtime.toString(arr[6]), global::haxe.lang.Runtime.toString(arr[7]), global::haxe.lang.Runtime.toString(arr[8]), global::haxe.lang.Runtime.toString(arr[9]), global::haxe.lang.Runtime.toString(arr[10]), global::haxe.lang.Runtime.toString(arr[11]), global::haxe.lang.Runtime.toString(arr[12]));
		}
		
		
		/// <summary>
		/// Kept as double; both setters and both getters handle it as a double.
		/// </summary>
		public double userId;
		
		public int playerMode;
		
		public string deviceToken;
		
		public string facebookToken;
		
		public string deviceType;
		
		public string deviceId;
		
		public string appModification;
		
		public string trackerId;
		
		public string trackerDeviceId;
		
		public string trackerCampaignId;
		
		public string clickid;
		
		public string mver;
		
		/// <summary>
		/// The only field with no entry in __meta__.
		/// </summary>
		public string requestUrl;
		
		/// <summary>
		/// Covers just the two numeric fields. playerMode takes an explicit cast that truncates
		/// toward zero, so 3.7 stores 3, while userId is stored exactly. The original double is
		/// returned.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 723693412:
		            {
		                this.playerMode = ((int) (@value) );
		                return @value;
		            }
		            
		            
		            case 1106197254:
		            {
		                this.userId = @value;
		                return @value;
		            }
		            
		            
		            default:
		            {
		                return base.__hx_setField_f(field, hash, @value, handleProperties);
		            }
		            
		        }
		        
		    }
		}
		
		
		public override object __hx_setField(string field, int hash, object @value, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 17383264:
		            {
		                this.requestUrl = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 1214653462:
		            {
		                this.mver = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 2049735203:
		            {
		                this.clickid = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 272696547:
		            {
		                this.trackerCampaignId = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 911081961:
		            {
		                this.trackerDeviceId = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 1137343923:
		            {
		                this.trackerId = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 18432413:
		            {
		                this.appModification = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 614002193:
		            {
		                this.deviceId = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 915603056:
		            {
		                this.deviceType = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 1816136147:
		            {
		                this.facebookToken = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 57390723:
		            {
		                this.deviceToken = global::haxe.lang.Runtime.toString(@value);
		                return @value;
		            }
		            
		            
		            case 723693412:
		            {
		                this.playerMode = ((int) (global::haxe.lang.Runtime.toInt(@value)) );
		                return @value;
		            }
		            
		            
		            case 1106197254:
		            {
		                this.userId = global::haxe.lang.Runtime.toDouble(@value);
		                return @value;
		            }
		            
		            
		            default:
		            {
		                return base.__hx_setField(field, hash, @value, handleProperties);
		            }
		            
		        }
		        
		    }
		}
		
		
		/// <summary>
		/// Returns fields boxed by hash. There are no method closures because the class declares no
		/// methods of its own.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 17383264:
		            {
		                return this.requestUrl;
		            }
		            
		            
		            case 1214653462:
		            {
		                return this.mver;
		            }
		            
		            
		            case 2049735203:
		            {
		                return this.clickid;
		            }
		            
		            
		            case 272696547:
		            {
		                return this.trackerCampaignId;
		            }
		            
		            
		            case 911081961:
		            {
		                return this.trackerDeviceId;
		            }
		            
		            
		            case 1137343923:
		            {
		                return this.trackerId;
		            }
		            
		            
		            case 18432413:
		            {
		                return this.appModification;
		            }
		            
		            
		            case 614002193:
		            {
		                return this.deviceId;
		            }
		            
		            
		            case 915603056:
		            {
		                return this.deviceType;
		            }
		            
		            
		            case 1816136147:
		            {
		                return this.facebookToken;
		            }
		            
		            
		            case 57390723:
		            {
		                return this.deviceToken;
		            }
		            
		            
		            case 723693412:
		            {
		                return this.playerMode;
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
		/// Numeric reads: playerMode widens exactly to double and userId is returned unchanged.
		/// Every other hash goes to the base.
		/// </summary>
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
		    unchecked
		    {
		        switch (hash)
		        {
		            case 723693412:
		            {
		                return ((double) (this.playerMode) );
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
		/// Pushes the thirteen field names in reverse declaration order, with requestUrl first,
		/// then the base's names after them.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("requestUrl");
			baseArr.push("mver");
			baseArr.push("clickid");
			baseArr.push("trackerCampaignId");
			baseArr.push("trackerDeviceId");
			baseArr.push("trackerId");
			baseArr.push("appModification");
			baseArr.push("deviceId");
			baseArr.push("deviceType");
			baseArr.push("facebookToken");
			baseArr.push("deviceToken");
			baseArr.push("playerMode");
			baseArr.push("userId");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
