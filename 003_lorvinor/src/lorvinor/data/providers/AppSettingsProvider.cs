/*
 * Holds the app's user settings (mute, full screen, special-bonus notifications and notification
 * sound) and connects each one to the component that acts on it. typeInit records the four
 * constructor dependencies in parameter order, and __instantiate__ builds an instance from an
 * array in that same order. Mute and special-bonus values are loaded from storage during
 * construction and written back on every set. Setting mute also changes the master volume, a
 * special-bonus change is dispatched as an event, a full-screen change is emitted on
 * onFullScreenChange, and notification sound is read from and written to the push-notification
 * service. The __hx_ overrides give access by name and hash to the same fields, getters and
 * setters.
 */
using System;
using haxe.lang;
using hxautofac;

namespace lorvinor.data.providers {
	public class AppSettingsProvider : HxObject, IInjectable, IHxObject {
		/// <summary>
		/// Key for the saved mute flag, used by getMuteFromStorage and saveMuteInStorage; if the
		/// key changes, existing saved values are no longer found and the first read stores the
		/// current in-memory value (false at startup) instead.
		/// </summary>
		public static string MUTE_SOUNDS_KEY = "settins_mute";
		
		/// <summary>
		/// Key for the saved special-bonus flag; if nothing is found under it, the first read saves
		/// true, because the constructor sets the field to true before reading.
		/// </summary>
		public static string SPECIAL_BONUS_NOTIFICATION_KEY = "settins_special_bonus_notification";
		
		public static string NOTIFICATION_SOUNDS_KEY = "settins_notification_sound";
		
		/// <summary>
		/// Built once when the class is initialised, by running typeInit.
		/// </summary>
		public static rtdti.data.TypeInfo typeInfo = typeInit();
		
		/// <summary>
		/// Builds the reflection description of this class: constructor arguments, implemented
		/// interfaces, and five property descriptors. Positions in constructorArgs must match the
		/// constructor's parameter order, because __instantiate__ reads its array by the same
		/// indices 0 to 3.
		/// </summary>
		public static rtdti.data.TypeInfo typeInit () {
			rtdti.data.TypeInfo type = new rtdti.data.TypeInfo(typeof(global::lorvinor.data.providers.AppSettingsProvider));
			// Each argument descriptor carries a type name and a numeric slot of 0 to 3 that
			// matches its parameter position; its type slot starts null and is filled by the
			// resolveClass calls that follow.
			global::Array<object> constructorArgs = new global::Array<object>(new object[]{((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IStorage", null, null}, new int[]{1257939113}, new double[]{((double) (0))}))), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "Game", null, null}, new int[]{1257939113}, new double[]{((double) (1))}))), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IPushNotificationService", null, null}, new int[]{1257939113}, new double[]{((double) (2))}))), ((object) (new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "EventDispatcher", null, null}, new int[]{1257939113}, new double[]{((double) (3))})))});
			// Types are resolved from their full names at run time, so renaming or moving one of
			// these types also requires updating the string here.
			global::haxe.lang.Runtime.setField(constructorArgs[0], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.storage.IStorage")) ));
			global::haxe.lang.Runtime.setField(constructorArgs[1], "type", 1292432058, ((object) (global::Type.resolveClass("evtero.Game")) ));
			global::haxe.lang.Runtime.setField(constructorArgs[2], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.logic.pushnotifications.IPushNotificationService")) ));
			global::haxe.lang.Runtime.setField(constructorArgs[3], "type", 1292432058, ((object) (global::Type.resolveClass("lorvinor.events.EventDispatcher")) ));
			type.@__set_constructor_args(constructorArgs);
			global::Array<object> implementation = default(global::Array<object>);
			// The interface names are resolved one by one into classes; for this class, both the
			// implementation list and the owned list contain only IInjectable.
			global::Array<object> s = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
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
			global::Array<object> s2 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
			global::Array<object> a1 = new global::Array<object>();
			int i1 = 0;
			while (( i1 < s2.length )) {
				string s3 = ( ( s2[i1] ) as string );
				i1 = ( i1 + 1 );
				a1.push(global::Type.resolveClass(s3));
			}
			owned_implementation = a1;
			type.@__set_owned_implementation(owned_implementation);
			// No plain variables or functions are described; reflection sees only the five
			// properties built below.
			global::Array<object> var_info = new global::Array<object>(new object[]{});
			type.@__set_var_infos(var_info);
			global::Array<object> func_info = new global::Array<object>(new object[]{});
			type.@__set_func_infos(func_info);
			object meta = null;
			// Each property descriptor gets its own flags object holding five false values, plus
			// its type name and property name; only onFullScreenChange carries a type-parameter
			// list, which holds Bool.
			object a2 = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
			object c = ((object) (new global::Array<object>(new object[]{((object) (new global::haxe.lang.DynamicObject(new int[]{902460965, 1292432058, 1710369184}, new object[]{"Bool", null, null}, new int[]{}, new double[]{})) )})) );
meta = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{a2, "Signal1", true, "onFullScreenChange", null, c, true}, new int[]{}, new double[]{})) );
			object meta1 = null;
			object a3 = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
meta1 = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{a3, "Bool", true, "muteSounds", null, null, true}, new int[]{}, new double[]{})) );
			object meta2 = null;
			object a4 = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
meta2 = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{a4, "Bool", true, "fullScreen", null, null, true}, new int[]{}, new double[]{})) );
			object meta3 = null;
			object a5 = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
meta3 = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{a5, "Bool", true, "specialBonusNotifications", null, null, true}, new int[]{}, new double[]{})) );
			object meta4 = null;
			object a6 = ((object) (new global::haxe.lang.DynamicObject(new int[]{530322370, 974396597, 1138177110, 1583708216, 1906927075}, new object[]{false, false, false, false, false}, new int[]{}, new double[]{})) );
meta4 = ((object) (new global::haxe.lang.DynamicObject(new int[]{184980900, 902460965, 1055698607, 1224700491, 1292432058, 1710369184, 1778332550}, new object[]{a6, "Bool", true, "notificationSound", null, null, true}, new int[]{}, new double[]{})) );
			// Order here is onFullScreenChange, muteSounds, fullScreen, specialBonusNotifications,
			// notificationSound, and the indexed setField calls below depend on it.
			global::Array<object> prop_info = new global::Array<object>(new object[]{meta, meta1, meta2, meta3, meta4});
			// The signal property's own type resolves as Dynamic, and its single type parameter
			// resolves as Bool.
			global::haxe.lang.Runtime.setField(prop_info[0], "type", 1292432058, ((object) (global::Type.resolveClass("Dynamic")) ));
			global::haxe.lang.Runtime.setField(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (global::haxe.lang.Runtime.getField(prop_info[0], "typeParams", 1710369184, true)) ))) )[0], "type", 1292432058, ((object) (global::Type.resolveClass("Bool")) ));
			global::haxe.lang.Runtime.setField(prop_info[1], "type", 1292432058, ((object) (global::Type.resolveClass("Bool")) ));
			global::haxe.lang.Runtime.setField(prop_info[2], "type", 1292432058, ((object) (global::Type.resolveClass("Bool")) ));
			global::haxe.lang.Runtime.setField(prop_info[3], "type", 1292432058, ((object) (global::Type.resolveClass("Bool")) ));
			global::haxe.lang.Runtime.setField(prop_info[4], "type", 1292432058, ((object) (global::Type.resolveClass("Bool")) ));
			type.@__set_prop_infos(prop_info);
			return type;
		}
		
		/// <summary>
		/// Skips all initialisation, so dependencies and the signal stay null; calling
		/// set_muteSounds or set_specialBonusNotifications on such an instance throws until those
		/// fields are filled through __hx_setField.
		/// </summary>
		public AppSettingsProvider(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public AppSettingsProvider(global::lorvinor.storage.IStorage storage, global::Evtero.Game game, global::lorvinor.logic.pushnotifications.IPushNotificationService pushNotificationService, global::lorvinor.events.EventDispatcher eventDispatcher) {
			global::lorvinor.data.providers.AppSettingsProvider.__hx_ctor_pf_data_providers_AppSettingsProvider(this, storage, game, pushNotificationService, eventDispatcher);
		}
		
		
		/// <summary>
		/// Order matters here. The defaults are assigned first, then the dependencies, and only
		/// after that the two setters run, because set_muteSounds needs _audioDevice and _storage,
		/// and set_specialBonusNotifications needs _storage and _eventDispatcher. The defaults also
		/// decide what an empty storage yields: mute falls back to false and special bonus to true.
		/// </summary>
		public static void __hx_ctor_pf_data_providers_AppSettingsProvider(global::lorvinor.data.providers.AppSettingsProvider __temp_me333, global::lorvinor.storage.IStorage storage, global::Evtero.Game game, global::lorvinor.logic.pushnotifications.IPushNotificationService pushNotificationService, global::lorvinor.events.EventDispatcher eventDispatcher) {
			unchecked {
				__temp_me333.notificationSound = true;
				__temp_me333.specialBonusNotifications = true;
				__temp_me333.fullScreen = false;
				__temp_me333.muteSounds = false;
				__temp_me333.onFullScreenChange = global::momo.signals._Signal1.Signal1_Impl_._new<bool>();
				__temp_me333._storage = storage;
				// Only the game's audio device is kept; the game object itself is not stored.
				__temp_me333._audioDevice = game.@AudioDevice;
				__temp_me333._pushNotificationService = pushNotificationService;
				__temp_me333._eventDispatcher = eventDispatcher;
				// Routing the stored value through the setter applies it to the master volume at
				// startup and saves it again; for example, a stored true gives volume 0 and saves
				// true.
				__temp_me333.set_muteSounds(__temp_me333.getMuteFromStorage());
				// Because this goes through the setter, SETTINGS_SPECIAL_BONUS_OPTION_CHANGED is
				// already dispatched during construction, carrying the initial value.
				__temp_me333.set_specialBonusNotifications(__temp_me333.getSpecialBonusNotificationsFromStorage());
			}
		}
		
		
		/// <summary>
		/// Reads its arguments by position (0 storage, 1 game, 2 push service, 3 dispatcher),
		/// matching typeInit; an object of the wrong type at any slot throws an
		/// InvalidCastException.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.data.providers.AppSettingsProvider(((global::lorvinor.storage.IStorage) (constructorArgs[0]) ), ((global::Evtero.Game) (constructorArgs[1]) ), ((global::lorvinor.logic.pushnotifications.IPushNotificationService) (constructorArgs[2]) ), ((global::lorvinor.events.EventDispatcher) (constructorArgs[3]) ));
		}
		
		/// <summary>
		/// Gives an uninitialised instance through the EmptyObject constructor.
		/// </summary>
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.providers.AppSettingsProvider(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		/// <summary>
		/// Same positional mapping as __instantiate__.
		/// </summary>
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.providers.AppSettingsProvider(((global::lorvinor.storage.IStorage) (arr[0]) ), ((global::Evtero.Game) (arr[1]) ), ((global::lorvinor.logic.pushnotifications.IPushNotificationService) (arr[2]) ), ((global::lorvinor.events.EventDispatcher) (arr[3]) ));
		}
		
		/// <summary>
		/// Created in the constructor; set_fullScreen emits the new value on it.
		/// </summary>
		public global::momo.signals.SignalBase1<bool> onFullScreenChange;
		
		/// <summary>
		/// Backing value only; writing it directly skips the volume change and the storage write
		/// that set_muteSounds performs.
		/// </summary>
		public bool muteSounds;
		
		/// <summary>
		/// Not persisted, so it starts false on each run.
		/// </summary>
		public bool fullScreen;
		
		public bool specialBonusNotifications;
		
		/// <summary>
		/// Set to true in the constructor, but get_notificationSound reads the push service
		/// instead, so this field changes only through a raw __hx_setField write.
		/// </summary>
		public bool notificationSound;
		
		public virtual bool get_fullScreen() {
			unchecked {
				return this.fullScreen;
			}
		}
		
		
		/// <summary>
		/// Emits on every call, even when the value is unchanged, and returns the value read back
		/// through the getter.
		/// </summary>
		public virtual bool set_fullScreen(bool value) {
			unchecked {
				this.fullScreen = value;
				this.onFullScreenChange.emit(this.get_fullScreen());
				return this.get_fullScreen();
			}
		}
		
		
		public virtual bool get_muteSounds() {
			unchecked {
				return this.muteSounds;
			}
		}
		
		
		/// <summary>
		/// Maps true to volume 0 and false to volume 1. Every call writes to storage, even when the
		/// value is unchanged; no event or signal is raised.
		/// </summary>
		public virtual bool set_muteSounds(bool value) {
			unchecked {
				global::Evtero.Audio.MasteringVoice audioVoice = this._audioDevice.@MasteringVoice;
				audioVoice.@Volume = ( value ? ((float) (0) ) : ((float) (1) ) );
				this.muteSounds = value;
				this.saveMuteInStorage(value);
				return value;
			}
		}
		
		
		/// <summary>
		/// When storage returns no bool, the current in-memory value is saved and returned, so the
		/// key exists afterwards; on a first launch this stores and returns false.
		/// </summary>
		public virtual bool getMuteFromStorage() {
			unchecked {
				global::haxe.lang.Null<bool> muted = global::haxe.lang.Null<object>.ofDynamic<bool>(this._storage.@get(global::lorvinor.data.providers.AppSettingsProvider.MUTE_SOUNDS_KEY, new global::haxe.lang.Null<bool>(false, true)));
				if (!muted.hasValue) {
					this.saveMuteInStorage(this.get_muteSounds());
					return this.get_muteSounds();
				}
				return muted.@value;
			}
		}
		
		
		/// <summary>
		/// Stores the boxed bool under the mute key.
		/// </summary>
		public virtual void saveMuteInStorage(bool mute) {
			unchecked {
				this._storage.save(global::lorvinor.data.providers.AppSettingsProvider.MUTE_SOUNDS_KEY, ((object) (mute) ), new global::haxe.lang.Null<bool>(false, true));
			}
		}
		
		
		public virtual bool get_specialBonusNotifications() {
			unchecked {
				return this.specialBonusNotifications;
			}
		}
		
		
		/// <summary>
		/// The field is updated and saved before the event is dispatched, so a listener that reads
		/// the provider or the storage during the event sees the new value; the event fires on
		/// every call.
		/// </summary>
		public virtual bool set_specialBonusNotifications(bool value) {
			unchecked {
				this.specialBonusNotifications = value;
				this.saveSpecialBonusNotificationsInStorage(value);
				this._eventDispatcher.dispatchEvent("SETTINGS_SPECIAL_BONUS_OPTION_CHANGED", ((object) (value) ));
				return value;
			}
		}
		
		
		/// <summary>
		/// Same fallback as getMuteFromStorage; on a first launch this stores and returns true, the
		/// default set in the constructor.
		/// </summary>
		public virtual bool getSpecialBonusNotificationsFromStorage() {
			unchecked {
				global::haxe.lang.Null<bool> specialBonusNotification = global::haxe.lang.Null<object>.ofDynamic<bool>(this._storage.@get(global::lorvinor.data.providers.AppSettingsProvider.SPECIAL_BONUS_NOTIFICATION_KEY, new global::haxe.lang.Null<bool>(false, true)));
				if (!specialBonusNotification.hasValue) {
					this.saveSpecialBonusNotificationsInStorage(this.get_specialBonusNotifications());
					return this.get_specialBonusNotifications();
				}
				return specialBonusNotification.@value;
			}
		}
		
		
		public virtual void saveSpecialBonusNotificationsInStorage(bool sbn) {
			unchecked {
				this._storage.save(global::lorvinor.data.providers.AppSettingsProvider.SPECIAL_BONUS_NOTIFICATION_KEY, ((object) (sbn) ), new global::haxe.lang.Null<bool>(false, true));
			}
		}
		
		
		/// <summary>
		/// The push-notification service is the source of this value; the notificationSound field
		/// is not consulted.
		/// </summary>
		public virtual bool get_notificationSound() {
			unchecked {
				return this._pushNotificationService.get_playNotificationSound();
			}
		}
		
		
		/// <summary>
		/// Forwards the value to the push service and returns the argument, not the service's
		/// result; neither the notificationSound field nor storage is updated.
		/// </summary>
		public virtual bool set_notificationSound(bool value) {
			unchecked {
				bool __temp_assOp71 = this._pushNotificationService.set_playNotificationSound(value);
				return value;
			}
		}
		
		
		/// <summary>
		/// Target of SETTINGS_SPECIAL_BONUS_OPTION_CHANGED; set only by the constructor or
		/// __hx_setField.
		/// </summary>
		public global::lorvinor.events.EventDispatcher _eventDispatcher;
		
		/// <summary>
		/// Reads and writes the notification-sound setting.
		/// </summary>
		public global::lorvinor.logic.pushnotifications.IPushNotificationService _pushNotificationService;
		
		/// <summary>
		/// Taken from the game's AudioDevice; set_muteSounds changes its master voice's volume.
		/// </summary>
		public global::Evtero.Audio.IAudioDevice _audioDevice;
		
		/// <summary>
		/// Holds the mute and special-bonus values.
		/// </summary>
		public global::lorvinor.storage.IStorage _storage;
		
		/// <summary>
		/// Writes a member by hash. For the four bool properties, handleProperties decides whether
		/// the value goes through the setter (with its volume change, storage write, event or
		/// signal) or is written straight to the field after toBool; unknown hashes fall through to
		/// the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object @value, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1756806370:
					{
						this._eventDispatcher = ((global::lorvinor.events.EventDispatcher) (value) );
						return value;
					}
					
					
					case 1669542481:
					{
						this._pushNotificationService = ((global::lorvinor.logic.pushnotifications.IPushNotificationService) (value) );
						return value;
					}
					
					
					case 640793613:
					{
						this._audioDevice = ((global::Evtero.Audio.IAudioDevice) (value) );
						return value;
					}
					
					
					case 2120300732:
					{
						this._storage = ((global::lorvinor.storage.IStorage) (value) );
						return value;
					}
					
					
					// With handleProperties false, only the field changes; the push service is
					// left as it was, and get_notificationSound still returns the service's value.
					case 340857316:
					{
						if (handleProperties) {
							this.set_notificationSound(global::haxe.lang.Runtime.toBool(value));
						}
						 else {
							this.notificationSound = global::haxe.lang.Runtime.toBool(value);
						}
						
						return value;
					}
					
					
					case 1353492898:
					{
						if (handleProperties) {
							this.set_specialBonusNotifications(global::haxe.lang.Runtime.toBool(value));
						}
						 else {
							this.specialBonusNotifications = global::haxe.lang.Runtime.toBool(value);
						}
						
						return value;
					}
					
					
					case 776515163:
					{
						if (handleProperties) {
							this.set_fullScreen(global::haxe.lang.Runtime.toBool(value));
						}
						 else {
							this.fullScreen = global::haxe.lang.Runtime.toBool(value);
						}
						
						return value;
					}
					
					
					case 27309181:
					{
						if (handleProperties) {
							this.set_muteSounds(global::haxe.lang.Runtime.toBool(value));
						}
						 else {
							this.muteSounds = global::haxe.lang.Runtime.toBool(value);
						}
						
						return value;
					}
					
					
					case 926618986:
					{
						// Accepts only a SignalBase1 and casts it to the bool form; any other type
						// throws.
						this.onFullScreenChange = ((global::momo.signals.SignalBase1<bool>) (global::momo.signals.SignalBase1<object>.__hx_cast<bool>(((global::momo.signals.SignalBase1) (value) ))) );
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
		/// Reads a member by hash. Method names return a Closure bound to this instance, using the
		/// same name and hash pair that __hx_invokeField dispatches on; property names go through
		/// the getter when handleProperties is set, and otherwise return the raw field.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			unchecked {
				switch (hash) {
					case 1728570055:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "set_notificationSound", 1728570055);
					}
					
					
					case 318706875:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "get_notificationSound", 318706875);
					}
					
					
					case 124526705:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "saveSpecialBonusNotificationsInStorage", 124526705);
					}
					
					
					case 1964406821:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "getSpecialBonusNotificationsFromStorage", 1964406821);
					}
					
					
					case 2059638149:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "set_specialBonusNotifications", 2059638149);
					}
					
					
					case 954981241:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "get_specialBonusNotifications", 954981241);
					}
					
					
					case 1563374144:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "saveMuteInStorage", 1563374144);
					}
					
					
					case 1744484514:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "getMuteFromStorage", 1744484514);
					}
					
					
					case 397813050:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "set_muteSounds", 397813050);
					}
					
					
					case 2006334662:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "get_muteSounds", 2006334662);
					}
					
					
					case 1147019032:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "set_fullScreen", 1147019032);
					}
					
					
					case 608056996:
					{
						return new global::haxe.lang.Closure(((object) (this) ), "get_fullScreen", 608056996);
					}
					
					
					case 1756806370:
					{
						return this._eventDispatcher;
					}
					
					
					case 1669542481:
					{
						return this._pushNotificationService;
					}
					
					
					case 640793613:
					{
						return this._audioDevice;
					}
					
					
					case 2120300732:
					{
						return this._storage;
					}
					
					
					// The raw path returns the field, which can differ from what the push service
					// reports.
					case 340857316:
					{
						if (handleProperties) {
							return this.get_notificationSound();
						}
						 else {
							return this.notificationSound;
						}
						
					}
					
					
					case 1353492898:
					{
						if (handleProperties) {
							return this.get_specialBonusNotifications();
						}
						 else {
							return this.specialBonusNotifications;
						}
						
					}
					
					
					case 776515163:
					{
						if (handleProperties) {
							return this.get_fullScreen();
						}
						 else {
							return this.fullScreen;
						}
						
					}
					
					
					case 27309181:
					{
						if (handleProperties) {
							return this.get_muteSounds();
						}
						 else {
							return this.muteSounds;
						}
						
					}
					
					
					case 926618986:
					{
						return this.onFullScreenChange;
					}
					
					
					default:
					{
						return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Calls a method by hash, converting dynargs[0] to bool for the setters and save methods;
		/// void methods break out of the switch and return null at the end.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			unchecked {
				switch (hash) {
					case 1728570055:
					{
						return this.set_notificationSound(global::haxe.lang.Runtime.toBool(dynargs[0]));
					}
					
					
					case 318706875:
					{
						return this.get_notificationSound();
					}
					
					
					case 124526705:
					{
						this.saveSpecialBonusNotificationsInStorage(global::haxe.lang.Runtime.toBool(dynargs[0]));
						break;
					}
					
					
					case 1964406821:
					{
						return this.getSpecialBonusNotificationsFromStorage();
					}
					
					
					case 2059638149:
					{
						return this.set_specialBonusNotifications(global::haxe.lang.Runtime.toBool(dynargs[0]));
					}
					
					
					case 954981241:
					{
						return this.get_specialBonusNotifications();
					}
					
					
					case 1563374144:
					{
						this.saveMuteInStorage(global::haxe.lang.Runtime.toBool(dynargs[0]));
						break;
					}
					
					
					case 1744484514:
					{
						return this.getMuteFromStorage();
					}
					
					
					case 397813050:
					{
						return this.set_muteSounds(global::haxe.lang.Runtime.toBool(dynargs[0]));
					}
					
					
					case 2006334662:
					{
						return this.get_muteSounds();
					}
					
					
					case 1147019032:
					{
						return this.set_fullScreen(global::haxe.lang.Runtime.toBool(dynargs[0]));
					}
					
					
					case 608056996:
					{
						return this.get_fullScreen();
					}
					
					
					default:
					{
						return base.__hx_invokeField(field, hash, dynargs);
					}
					
				}
				
			}
			
			// Reached only by the two void save methods.
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's instance member names, then asks the base class to add its own.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			unchecked {
				baseArr.push("_eventDispatcher");
				baseArr.push("_pushNotificationService");
				baseArr.push("_audioDevice");
				baseArr.push("_storage");
				baseArr.push("notificationSound");
				baseArr.push("specialBonusNotifications");
				baseArr.push("fullScreen");
				baseArr.push("muteSounds");
				baseArr.push("onFullScreenChange");
				base.__hx_getFields(baseArr);
			}
		}
		
	}
}
