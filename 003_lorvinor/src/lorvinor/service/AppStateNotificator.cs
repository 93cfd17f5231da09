/*
 * Tracks the app moving to the background and back, and turns those moves into signals that other
 * code subscribes to. onAppEnterBackground records a timestamp in _bgTime and fires
 * onGoToBackground. onAppEnterForeground measures the time since that stamp, clears it and fires
 * onBackFromBackground with the idle time. onFrameUpdate treats a frame gap over 3000 as a return
 * to the foreground and logs it. The static constructor builds runtime type information about the
 * constructor's dependencies and interfaces for injection. The __hx_* overrides expose fields and
 * methods to Haxe dynamic access by name hash.
 */
using System;
using haxe.lang;
using momo.signals;
using lorvinor.data.providers;
using lorvinor.log;
using lorvinor.serverpopup;

namespace lorvinor.service {
	public class AppStateNotificator : global::haxe.lang.HxObject, global::hxautofac.IInjectable {
		
		/// <summary>
		/// Used by __hx_createEmpty to make an instance without running initialisation, so both
		/// signals stay null until they are set.
		/// </summary>
		public AppStateNotificator(global::haxe.lang.EmptyObject empty) {
		}
		
		/// <summary>
		/// Delegates to the static helper so an empty-created instance can run the same
		/// initialisation later.
		/// </summary>
		public AppStateNotificator(global::Evtero.Game game, global::lorvinor.data.providers.ABTestProvider abTestProvider) {
			global::lorvinor.service.AppStateNotificator.__hx_ctor_pf_service_AppStateNotificator(this, game, abTestProvider);
		}
		
		
		/// <summary>
		/// Creates both signals for each instance, so listeners on one notificator never receive
		/// another's events.
		/// </summary>
		public static void __hx_ctor_pf_service_AppStateNotificator(global::lorvinor.service.AppStateNotificator self, global::Evtero.Game game, global::lorvinor.data.providers.ABTestProvider abTestProvider) {
			{
				self.onGoToBackground = global::momo.signals._Signal0.Signal0_Impl_._new();
			}
			
			{
				self.onBackFromBackground = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
			}
			
		}
		
		
		/// <summary>
		/// Builds an instance from a positional array. Index 0 must be a Game and index 1 an
		/// ABTestProvider, matching the order in the constructor metadata, and a wrong type throws
		/// on the cast.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.service.AppStateNotificator(((global::Evtero.Game) (constructorArgs[0]) ), ((global::lorvinor.data.providers.ABTestProvider) (constructorArgs[1]) ));
		}
		
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.service.AppStateNotificator(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.service.AppStateNotificator(((global::Evtero.Game) (arr[0]) ), ((global::lorvinor.data.providers.ABTestProvider) (arr[1]) ));
		}
		
		
		public static int MAX_INACTIVE_TIME_DEFAULT_VALUE;
		/// <summary>
		/// Background timestamp, in the units returned by get_timestamp. A value of 0 means no
		/// background period is pending.
		/// </summary>
		public double _bgTime;
		public global::momo.signals.SignalBase0 onGoToBackground;
		public global::momo.signals.SignalBase1<double> onBackFromBackground;
		/// <summary>
		/// Describes the constructor's two injected parameters by type name and position (0.0 and
		/// 1.0), then stores the result in typeInfo for the injection runtime.
		/// </summary>
		static AppStateNotificator() {
			global::lorvinor.service.AppStateNotificator.MAX_INACTIVE_TIME_DEFAULT_VALUE = 3000;
			global::rtdti.data.TypeInfo info = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.service.AppStateNotificator));
			global::Array<object> ctorArgs = new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "Game", null, null}, new int[]{1257939113}, new double[]{0.0}), new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "ABTestProvider", null, null}, new int[]{1257939113}, new double[]{1.0})});
			// Type.resolveClass returns null for a name that does not resolve, so a "type" field
			// here may end up null.
			global::haxe.lang.Runtime.setField(ctorArgs[0], "type", 1292432058, ((object) (global::Type.resolveClass("evtero.Game"))));
			global::haxe.lang.Runtime.setField(ctorArgs[1], "type", 1292432058, ((object) (global::Type.resolveClass("pf.data.providers.ABTestProvider"))));
			info.__set_constructor_args(ctorArgs);
			global::Array<object> implementation = null;
			global::Array<object> implNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
			global::Array<object> implTypes = new global::Array<object>();
			int implIndex = 0;
			// Turns interface names into classes. Both the implementation list and the owned list
			// hold only hxautofac.IInjectable.
			while (( implIndex < implNames.length )) {
				string implName = global::haxe.lang.Runtime.toString(implNames[implIndex]);
				 ++implIndex;
				implTypes.push(global::Type.resolveClass(implName));
			}
			
			implementation = implTypes;
			info.__set_implementation(implementation);
			global::Array<object> ownedImplementation = null;
			global::Array<object> ownedNames = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
			global::Array<object> ownedTypes = new global::Array<object>();
			int ownedIndex = 0;
			while (( ownedIndex < ownedNames.length )) {
				string ownedName = global::haxe.lang.Runtime.toString(ownedNames[ownedIndex]);
				 ++ownedIndex;
				ownedTypes.push(global::Type.resolveClass(ownedName));
			}
			
			ownedImplementation = ownedTypes;
			info.__set_owned_implementation(ownedImplementation);
			global::Array<object> varInfos = new global::Array<object>(new object[0]);
			info.__set_var_infos(varInfos);
			global::Array<object> funcInfos = new global::Array<object>(new object[0]);
			info.__set_func_infos(funcInfos);
			global::Array<object> propInfos = new global::Array<object>(new object[0]);
			info.__set_prop_infos(propInfos);
			global::lorvinor.service.AppStateNotificator.typeInfo = info;
		}
		
		
		public virtual void onFrameUpdate(float elapsedTime) {
			// For example, elapsedTime 4500 logs "[TalleNo] APP WAS INACTIVE FOR 4500ms" and then
			// runs the foreground path. A value of exactly 3000 does not.
			if (( ((double) (elapsedTime) ) > 3000 )) {
				string logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("APP WAS INACTIVE FOR ", global::Std.@string(((object) (elapsedTime) ))), "ms"));
				global::lorvinor.log.PFLog.LOGS.push(logLine);
				// Keeps LOGS at no more than 150 entries by dropping the oldest one after each
				// push.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// Because _bgTime is cleared before the call, the foreground guard fails on this
				// path and onBackFromBackground emits 0, even if a background stamp was pending.
				this._bgTime = ((double) (0) );
				this.onAppEnterForeground();
			}
			
		}
		
		
		public virtual void onAppEnterBackground() {
			// A second background call with no foreground call between them overwrites the stamp,
			// so idle time counts from the latest one.
			this._bgTime = ((double) (global::system.DateTime.get_now().get_timestamp()) );
			this.onGoToBackground.emit();
		}
		
		
		public virtual void onAppEnterForeground() {
			double bgIdleTime = ((double) (0) );
			// Example: _bgTime 1000 and now 6000 emit 5000 and reset the stamp to 0. A repeat
			// foreground call, or one with no earlier background call, emits 0.
			if (( this._bgTime > 0 )) {
				double now = ((double) (global::system.DateTime.get_now().get_timestamp()) );
				bgIdleTime = ((double) (( now - this._bgTime )) );
				this._bgTime = ((double) (0) );
			}
			
			this.onBackFromBackground.emit(((double) (bgIdleTime) ));
		}
		
		
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 596387345:
				{
					this._bgTime = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 596387345:
				{
					this._bgTime = ((double) (global::haxe.lang.Runtime.toDouble(value)) );
					return value;
				}
				
				
				case 781718800:
				{
					this.onGoToBackground = ((global::momo.signals.SignalBase0) (value) );
					return value;
				}
				
				
				case 47407998:
				{
					// Converts the dynamically typed signal to the double-typed form the field
					// requires.
					this.onBackFromBackground = ((global::momo.signals.SignalBase1<double>) (global::momo.signals.SignalBase1<object>.__hx_cast<double>(((global::momo.signals.SignalBase1) (value) ))) );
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
				case 1897298265:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.HxObject) (this) ), "onAppEnterForeground", 1897298265)) );
				}
				
				
				case 105182340:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.HxObject) (this) ), "onAppEnterBackground", 105182340)) );
				}
				
				
				case 1211592503:
				{
					return ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((global::haxe.lang.HxObject) (this) ), "onFrameUpdate", 1211592503)) );
				}
				
				
				case 596387345:
				{
					return this._bgTime;
				}
				
				
				case 781718800:
				{
					return this.onGoToBackground;
				}
				
				
				case 47407998:
				{
					return this.onBackFromBackground;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 596387345:
				{
					return this._bgTime;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The three handled methods return nothing, so the switch breaks and null is returned.
		/// onFrameUpdate takes its argument from dynargs[0], converted to float.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 1897298265:
				{
					this.onAppEnterForeground();
					break;
				}
				
				
				case 105182340:
				{
					this.onAppEnterBackground();
					break;
				}
				
				
				case 1211592503:
				{
					this.onFrameUpdate(((float) (global::haxe.lang.Runtime.toDouble(dynargs[0])) ));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's three field names, then lets the base class append its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("_bgTime");
			baseArr.push("onGoToBackground");
			baseArr.push("onBackFromBackground");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
		public static new global::rtdti.data.TypeInfo typeInfo;
	}
}
