/*
 * Collects device and attribution data from StaticMobileAppData and exposes it as string fields,
 * together with a task that completes once that data has arrived. The constructor registers
 * onDataReadyListener with InitData and sets onDeepLinkChanged as the deep-link callback. The
 * ready listener copies every value into the fields and then completes platformDataReady. A
 * deep-link change updates deeplink and emits onDeepLinkClicked. Until the ready callback runs,
 * the fields hold placeholders ("" and "OS"/"MOBILE"), so readers need to wait for
 * platformDataReady first; internet availability is queried fresh on every read.
 */
using System;
using haxe.lang;
using hxautofac;

namespace lorvinor.data.providers {
	public class MobilePlatformDataProvider : HxObject, IInjectable, IPlatformDataProvider, IHxObject {
		/// <summary>
		/// Built once when the class is initialised.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo = typeInit();
		
		/// <summary>
		/// Records no constructor arguments and two interfaces, IInjectable and
		/// IPlatformDataProvider, with no variables, functions or properties.
		/// </summary>
		public static rtdti.data.TypeInfo typeInit () {
			rtdti.data.TypeInfo type = new rtdti.data.TypeInfo(typeof(global::lorvinor.data.providers.MobilePlatformDataProvider));
			global::Array<object> constructorArgs = new global::Array<object>(new object[]{});
			type.@__set_constructor_args(constructorArgs);
			global::Array<object> implementation = default(global::Array<object>);
			global::Array<object> s = new global::Array<object>(new object[]{"hxautofac.IInjectable", "lorvinor.data.providers.IPlatformDataProvider"});
			global::Array<object> a = new global::Array<object>();
			int i = 0;
			while (( i < s.length )) {
				string s1 = ( ( s[i] ) as string );
				i = ( i + 1 );
				a.push(global::Type.resolveClass(s1));
			}
			implementation = a;
			type.@__set_implementation(implementation);
			global::Array<object> owned_implementation = default(global::Array<object>);
			global::Array<object> s2 = new global::Array<object>(new object[]{"hxautofac.IInjectable", "lorvinor.data.providers.IPlatformDataProvider"});
			global::Array<object> a1 = new global::Array<object>();
			int i1 = 0;
			while (( i1 < s2.length )) {
				string s3 = ( ( s2[i1] ) as string );
				i1 = ( i1 + 1 );
				a1.push(global::Type.resolveClass(s3));
			}
			owned_implementation = a1;
			type.@__set_owned_implementation(owned_implementation);
			global::Array<object> var_info = new global::Array<object>(new object[]{});
			type.@__set_var_infos(var_info);
			global::Array<object> func_info = new global::Array<object>(new object[]{});
			type.@__set_func_infos(func_info);
			global::Array<object> prop_info = new global::Array<object>(new object[]{});
			type.@__set_prop_infos(prop_info);
			return type;
		}
		
		
		/// <summary>
		/// Skips registration entirely: there is no task, no signal, and no native callbacks are
		/// hooked up.
		/// </summary>
		public MobilePlatformDataProvider(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public MobilePlatformDataProvider() {
			global::lorvinor.data.providers.MobilePlatformDataProvider.__hx_ctor_pf_data_providers_MobilePlatformDataProvider(this);
		}
		
		
		/// <summary>
		/// The defaults, _tcs and platformDataReady are all set before InitData, so if the ready
		/// callback fires right away it neither finds a null _tcs nor has its values overwritten by
		/// the later default assignments.
		/// </summary>
		public static void __hx_ctor_pf_data_providers_MobilePlatformDataProvider(global::lorvinor.data.providers.MobilePlatformDataProvider __temp_me335) {
			unchecked {
				__temp_me335.onDeepLinkClicked = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
				__temp_me335.deeplink = "";
				__temp_me335.trackerId = "";
				__temp_me335.clickId = "";
				__temp_me335.campaignId = "";
				__temp_me335.trackerDeviceId = "";
				__temp_me335.os = "OS";
				__temp_me335.device = "MOBILE";
				__temp_me335.uniqueDeviceId = "";
				__temp_me335.deviceType = "";
				// Created with no cancellation source, so the only way this task completes is
				// through trySetResult.
				__temp_me335._tcs = new global::hxasync.TaskCompletionSource<global::Unit>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
				// Exposes the task of _tcs; it completes after onDataReadyListener has filled
				// every field.
				__temp_me335.platformDataReady = ((global::hxasync.Task<global::Unit>) (((object) (__temp_me335._tcs.@task) )) );
				global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.InitData(new global::System.Action(__temp_me335.onDataReadyListener));
				global::System.Action<string> actionDelegate = new global::System.Action<string>(__temp_me335.onDeepLinkChanged);
				// This is an assignment, not an added subscription, so a later instance replaces
				// this one's deep-link handler on the shared static callback.
				global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.OnDeepLinkChanged = actionDelegate;
			}
		}
		
		
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.data.providers.MobilePlatformDataProvider();
		}
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.providers.MobilePlatformDataProvider(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.providers.MobilePlatformDataProvider();
		}
		
		/// <summary>
		/// Copies the native values into the fields and completes the task last, so code waiting on
		/// platformDataReady sees every field filled in. On a repeated callback the fields are
		/// refreshed and trySetResult returns false without throwing.
		/// </summary>
		public virtual void onDataReadyListener() {
			unchecked {
				this.deviceType = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.DeviceType;
				string __temp_assOp72 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.UniqueDeviceId;
				this.uniqueDeviceId = __temp_assOp72;
				string __temp_assOp73 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.Device;
				this.device = __temp_assOp73;
				string __temp_assOp74 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.OS;
				this.os = __temp_assOp74;
				string __temp_assOp75 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.TrackerDeviceId;
				this.trackerDeviceId = __temp_assOp75;
				string __temp_assOp76 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.CampaignId;
				this.campaignId = __temp_assOp76;
				string __temp_assOp77 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.ClickId;
				this.clickId = __temp_assOp77;
				string __temp_assOp78 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.TrackerId;
				this.trackerId = __temp_assOp78;
				string __temp_assOp79 = global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.DeepLink;
				this.deeplink = __temp_assOp79;
				bool __temp_odecl33 = this._tcs.trySetResult(global::Unit.NOTHING);
			}
		}
		
		
		/// <summary>
		/// deeplink is updated before the emit, so listeners that read the field see the new url;
		/// this can run before platform data is ready.
		/// </summary>
		public virtual void onDeepLinkChanged(string url) {
			unchecked {
				string __temp_assOp80 = url;
				this.deeplink = __temp_assOp80;
				this.onDeepLinkClicked.emit(url);
			}
		}
		
		
		/// <summary>
		/// Queries StaticMobileAppData on every call; nothing is cached.
		/// </summary>
		public virtual bool get_isInternetAvailable() {
			unchecked {
				return global::VelvaDex.Haxe.MobileAppData.StaticMobileAppData.IsInternetAvailable();
			}
		}
		
		
		/// <summary>
		/// Source of platformDataReady; completed by onDataReadyListener.
		/// </summary>
		public global::hxasync.TaskCompletionSource<global::Unit> _tcs;
		
		/// <summary>
		/// Emits the new url whenever the native layer reports a deep-link change.
		/// </summary>
		public global::momo.signals.SignalBase1<object> onDeepLinkClicked;
		
		public global::hxasync.Task<global::Unit> platformDataReady;
		
		/// <summary>
		/// Updated both by the ready listener and by each deep-link change; whichever runs last
		/// determines the value.
		/// </summary>
		public string deeplink;
		
		public string trackerId;
		
		public string clickId;
		
		public string campaignId;
		
		public string trackerDeviceId;
		
		public string os;
		
		public string device;
		
		public string uniqueDeviceId;
		
		public string deviceType;
		
		/// <summary>
		/// Sets fields by hash; the string fields are converted with Runtime.toString, and
		/// isInternetAvailable has no case here, so a write to it falls through to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object @value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1059299621:
					{
						this._tcs = ((global::hxasync.TaskCompletionSource<global::Unit>) (@value) );
						return value;
					}
					
					
					case 2083846306:
					{
						this.onDeepLinkClicked = ((global::momo.signals.SignalBase1<object>) (global::momo.signals.SignalBase1<object>.__hx_cast<object>(((global::momo.signals.SignalBase1) (value) ))) );
						return value;
					}
					
					
					case 1523507366:
					{
						this.platformDataReady = ((global::hxasync.Task<global::Unit>) (@value) );
						return value;
					}
					
					
					case 1716252710:
					{
						this.deeplink = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1137343923:
					{
						this.trackerId = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 2049728067:
					{
						this.clickId = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1480411915:
					{
						this.campaignId = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 911081961:
					{
						this.trackerDeviceId = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 24868:
					{
						this.os = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1903680662:
					{
						this.device = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 1697658434:
					{
						this.uniqueDeviceId = global::haxe.lang.Runtime.toString(value);
						return value;
					}
					
					
					case 915603056:
					{
						this.deviceType = global::haxe.lang.Runtime.toString(value);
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
		/// Method names return closures bound to this instance; isInternetAvailable is computed
		/// through its getter on every read.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 2130965013:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "get_isInternetAvailable", 2130965013);
					}
					
					
					case 1322595055:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "onDeepLinkChanged", 1322595055);
					}
					
					
					case 517671758:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "onDataReadyListener", 517671758);
					}
					
					
					case 1059299621:
					{
						return this._tcs;
					}
					
					
					case 1991134078:
					{
						return this.get_isInternetAvailable();
					}
					
					
					case 2083846306:
					{
						return this.onDeepLinkClicked;
					}
					
					
					case 1523507366:
					{
						return this.platformDataReady;
					}
					
					
					case 1716252710:
					{
						return this.deeplink;
					}
					
					
					case 1137343923:
					{
						return this.trackerId;
					}
					
					
					case 2049728067:
					{
						return this.clickId;
					}
					
					
					case 1480411915:
					{
						return this.campaignId;
					}
					
					
					case 911081961:
					{
						return this.trackerDeviceId;
					}
					
					
					case 24868:
					{
						return this.os;
					}
					
					
					case 1903680662:
					{
						return this.device;
					}
					
					
					case 1697658434:
					{
						return this.uniqueDeviceId;
					}
					
					
					case 915603056:
					{
						return this.deviceType;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Only get_isInternetAvailable returns a value; the two callbacks break out of the switch
		/// and return null.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 2130965013:
					{
						return this.get_isInternetAvailable();
					}
					
					
					case 1322595055:
					{
						this.onDeepLinkChanged(global::haxe.lang.Runtime.toString(dynargs[0]));
						break;
					}
					
					
					case 517671758:
					{
						this.onDataReadyListener();
						break;
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Includes isInternetAvailable although it has no backing field, then adds the base
		/// class's fields.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("_tcs");
				baseArr.push("isInternetAvailable");
				baseArr.push("onDeepLinkClicked");
				baseArr.push("platformDataReady");
				baseArr.push("deeplink");
				baseArr.push("trackerId");
				baseArr.push("clickId");
				baseArr.push("campaignId");
				baseArr.push("trackerDeviceId");
				baseArr.push("os");
				baseArr.push("device");
				baseArr.push("uniqueDeviceId");
				baseArr.push("deviceType");
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
