/*
 * Holds the device, tracking, notification and locale strings that the IApplicationManifest
 * getters return. The normal constructor fills each field with a fixed default, such as "BROWSER"
 * for device and "en_gb" for the locale. Outside code can then set the public fields directly or
 * through __hx_setField by hash. Every getter reads its field at call time, so it reflects the
 * latest assignment, except getAppModification, which returns a constant.
 */
using System;

namespace lorvinor.data.providers {
	public class AppDataProvider : global::haxe.lang.HxObject, global::lorvinor.data.memprovider.IApplicationManifest {
		
		/// <summary>
		/// Leaves every field null, unlike the parameterless constructor, which sets the defaults.
		/// </summary>
		public AppDataProvider(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public AppDataProvider() {
			global::lorvinor.data.providers.AppDataProvider.__hx_ctor_pf_data_providers_AppDataProvider(this);
		}
		
		
		/// <summary>
		/// Several fields start as empty strings, while trackerId and deviceType start as "0" and
		/// "3" and os as "OS"; callers testing for an unset value have to tell these apart.
		/// </summary>
		public static void __hx_ctor_pf_data_providers_AppDataProvider(global::lorvinor.data.providers.AppDataProvider __temp_me332) {
			__temp_me332.clickId = "";
			__temp_me332.campaignId = "";
			__temp_me332.trackerId = "0";
			__temp_me332.trackerDeviceId = "";
			__temp_me332.os = "OS";
			__temp_me332.device = "BROWSER";
			__temp_me332.uniqueDeviceId = "";
			__temp_me332.deviceType = "3";
			__temp_me332.notificationToken = "";
			__temp_me332._locale = "en_gb";
		}
		
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.providers.AppDataProvider(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.providers.AppDataProvider();
		}
		
		
		/// <summary>
		/// Reads notificationToken, which stays empty until something assigns it.
		/// </summary>
		public virtual string getDeviceToken() {
			return this.notificationToken;
		}
		
		
		public virtual string getDeviceType() {
			return this.deviceType;
		}
		
		
		/// <summary>
		/// Reads uniqueDeviceId, not the device field, which getDevice returns.
		/// </summary>
		public virtual string getDeviceId() {
			return this.uniqueDeviceId;
		}
		
		
		/// <summary>
		/// Not backed by a field, so no setter or field hash can change it.
		/// </summary>
		public virtual string getAppModification() {
			return "5";
		}
		
		
		public virtual string getTrackerDeviceId() {
			return this.trackerDeviceId;
		}
		
		
		public virtual string getTrackerId() {
			return this.trackerId;
		}
		
		
		public virtual string getTrackerCampaignId() {
			return this.campaignId;
		}
		
		
		public virtual string getClickId() {
			return this.clickId;
		}
		
		
		/// <summary>
		/// Reads the _locale field, which defaults to "en_gb".
		/// </summary>
		public virtual string getLocale() {
			return this._locale;
		}
		
		
		public virtual string getDevice() {
			return this.device;
		}
		
		
		public virtual string getOS() {
			return this.os;
		}
		
		
		/// <summary>
		/// Each listed hash stores Runtime.toString(value) in one of the ten string fields and
		/// returns the value as given; other hashes go to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 911081961:
				{
					this.trackerDeviceId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 915603056:
				{
					this.deviceType = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1137343923:
				{
					this.trackerId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1480411915:
				{
					this.campaignId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1697658434:
				{
					this.uniqueDeviceId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 24868:
				{
					this.os = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 665847822:
				{
					this.notificationToken = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 2049728067:
				{
					this.clickId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1903680662:
				{
					this.device = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 1211532857:
				{
					this._locale = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Field hashes return the current string, and getter hashes return a Closure bound to this
		/// instance.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 911081961:
				{
					return this.trackerDeviceId;
				}
				
				
				case 915603056:
				{
					return this.deviceType;
				}
				
				
				case 1137343923:
				{
					return this.trackerId;
				}
				
				
				case 1480411915:
				{
					return this.campaignId;
				}
				
				
				case 1697658434:
				{
					return this.uniqueDeviceId;
				}
				
				
				case 24868:
				{
					return this.os;
				}
				
				
				case 665847822:
				{
					return this.notificationToken;
				}
				
				
				case 291542842:
				{
					return new global::haxe.lang.Closure(this, "getOS", 291542842);
				}
				
				
				case 1250734279:
				{
					return new global::haxe.lang.Closure(this, "getDeviceId", 1250734279);
				}
				
				
				case 1234035789:
				{
					return new global::haxe.lang.Closure(this, "getClickId", 1234035789);
				}
				
				
				case 2049728067:
				{
					return this.clickId;
				}
				
				
				case 185207181:
				{
					return new global::haxe.lang.Closure(this, "getDeviceToken", 185207181);
				}
				
				
				case 934689645:
				{
					return new global::haxe.lang.Closure(this, "getTrackerCampaignId", 934689645);
				}
				
				
				case 319117990:
				{
					return new global::haxe.lang.Closure(this, "getDeviceType", 319117990);
				}
				
				
				case 1394678333:
				{
					return new global::haxe.lang.Closure(this, "getTrackerId", 1394678333);
				}
				
				
				case 870244775:
				{
					return new global::haxe.lang.Closure(this, "getAppModification", 870244775);
				}
				
				
				case 1842243020:
				{
					return new global::haxe.lang.Closure(this, "getDevice", 1842243020);
				}
				
				
				case 1762894323:
				{
					return new global::haxe.lang.Closure(this, "getTrackerDeviceId", 1762894323);
				}
				
				
				case 1444281808:
				{
					return new global::haxe.lang.Closure(this, "getLocale", 1444281808);
				}
				
				
				case 1903680662:
				{
					return this.device;
				}
				
				
				case 1211532857:
				{
					return this._locale;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Each listed hash calls its getter with no arguments, so dynargs is not read in these
		/// cases.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 291542842:
				{
					return this.getOS();
				}
				
				
				case 1250734279:
				{
					return this.getDeviceId();
				}
				
				
				case 1234035789:
				{
					return this.getClickId();
				}
				
				
				case 185207181:
				{
					return this.getDeviceToken();
				}
				
				
				case 934689645:
				{
					return this.getTrackerCampaignId();
				}
				
				
				case 319117990:
				{
					return this.getDeviceType();
				}
				
				
				case 1394678333:
				{
					return this.getTrackerId();
				}
				
				
				case 870244775:
				{
					return this.getAppModification();
				}
				
				
				case 1842243020:
				{
					return this.getDevice();
				}
				
				
				case 1762894323:
				{
					return this.getTrackerDeviceId();
				}
				
				
				case 1444281808:
				{
					return this.getLocale();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Adds all ten field names, in the constructor's assignment order, before the base class
		/// adds its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("clickId");
			baseArr.push("campaignId");
			baseArr.push("trackerId");
			baseArr.push("trackerDeviceId");
			baseArr.push("os");
			baseArr.push("device");
			baseArr.push("uniqueDeviceId");
			baseArr.push("deviceType");
			baseArr.push("notificationToken");
			baseArr.push("_locale");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
		/// <summary>
		/// Returned by getLocale; the leading underscore does not restrict access, because the
		/// field is public.
		/// </summary>
		public string _locale;
		
		public string notificationToken;
		
		/// <summary>
		/// Stored as text, so the "3" default is a string, not a number.
		/// </summary>
		public string deviceType;
		
		public string uniqueDeviceId;
		
		public string device;
		
		public string os;
		
		public string trackerDeviceId;
		
		public string trackerId;
		
		public string campaignId;
		
		public string clickId;
		
	}
}
