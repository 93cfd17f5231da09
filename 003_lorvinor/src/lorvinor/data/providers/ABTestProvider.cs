/*
 * Stores named integer A/B test settings from a list of AbTestElement records and answers typed
 * feature queries from them. setAbTestData fills the private map; each query method then calls
 * getTestValue with its own key and fallback, and some turn the integer into a bool or a string
 * label. The static constructor builds a TypeInfo description listing the injectable interface,
 * and the __hx_* overrides expose the map field and every method by hash for dynamic get, set and
 * invoke.
 */
using System;

namespace lorvinor.data.providers {
	public class ABTestProvider : global::haxe.lang.HxObject, global::hxautofac.IInjectable {
		
		/// <summary>
		/// Fills the default-value statics and the reflection TypeInfo once per type load; each
		/// TypeInfo list is built here from literals rather than from the members declared below.
		/// </summary>
		static ABTestProvider() {
			global::lorvinor.data.providers.ABTestProvider.PRIZE_POOL_TIMER_UPDATE_DEFAULT_VALUE = 10;
			global::lorvinor.data.providers.ABTestProvider.PRIZE_POOL_UPDATE_LIMIT_DEFAULT_VALUE = 60;
			global::lorvinor.data.providers.ABTestProvider.PLAYERS_TREND_UPDATE_DEFAULT_DELAY = 360;
			global::lorvinor.data.providers.ABTestProvider.GAME_TABLE_FORCE_UPDATE_DEFAULT_DELAY = 5;
			global::lorvinor.data.providers.ABTestProvider.CONNECTION_STATUS_WINDOW_DEFAULT_VALUE = 3;
			global::lorvinor.data.providers.ABTestProvider.CONNECTION_STATUS_HIGH_DEFAULT_VALUE = 100;
			global::lorvinor.data.providers.ABTestProvider.CONNECTION_STATUS_MEDIUM_DEFAULT_VALUE = 66;
			global::lorvinor.data.providers.ABTestProvider.CONNECTION_STATUS_LOW_DEFAULT_VALUE = 33;
			global::lorvinor.data.providers.ABTestProvider.CONNECTION_STATUS_ZERO_DEFAULT_VALUE = 0;
			global::lorvinor.data.providers.ABTestProvider.FAST_PURCHASE_DEFAULT = "FAST_PURCHASE_DEFAULT";
			global::lorvinor.data.providers.ABTestProvider.FAST_PURCHASE_WITH_POPUP = "FAST_PURCHASE_WITH_POPUP";
			global::lorvinor.data.providers.ABTestProvider.typeInfo = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.data.providers.ABTestProvider));
			{
				global::rtdti.data.TypeInfo type = global::lorvinor.data.providers.ABTestProvider.typeInfo;
				// The empty argument list matches the parameterless constructor that
				// __instantiate__ uses.
				type.constructor_args = new global::Array<object>(new object[]{});
			}
			
			{ 
				global::Array<object> tmp = default(global::Array<object>);
				// Interface names are stored as strings and then swapped for class objects through
				// Type.resolveClass, one entry per name.
				tmp = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				{
					global::Array<object> tmp1 = new global::Array<object>();
					{
						int _g1 = 0;
						global::Array<object> _g11 = tmp;
						while (_g1 < _g11.length) {
							string item = global::haxe.lang.Runtime.toString(_g11[_g1]);
							_g1++;
							tmp1.push(global::Type.resolveClass(item));
						}
					}
					
					tmp = tmp1;
				}
				
				{
					global::rtdti.data.TypeInfo type1 = global::lorvinor.data.providers.ABTestProvider.typeInfo;
					// implementation and owned_implementation get separate but identical lists,
					// built by two copies of the same resolve loop.
					type1.implementation = tmp;
				}
				
			}
			
			{ 
				global::Array<object> tmp2 = default(global::Array<object>);
				tmp2 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
				{
					global::Array<object> tmp3 = new global::Array<object>();
					{
						int _g = 0;
						global::Array<object> _g1 = tmp2;
						while (_g < _g1.length) {
							string item1 = global::haxe.lang.Runtime.toString(_g1[_g]);
							_g++;
							tmp3.push(global::Type.resolveClass(item1));
						}
					}
					
					tmp2 = tmp3;
				}
				
				{
					global::rtdti.data.TypeInfo type2 = global::lorvinor.data.providers.ABTestProvider.typeInfo;
					type2.owned_implementation = tmp2;
				}
				
			}
			
			{
				global::rtdti.data.TypeInfo type3 = global::lorvinor.data.providers.ABTestProvider.typeInfo;
				// Variable, function and property info lists are left empty, so reflection through
				// this TypeInfo sees no members.
				type3.var_infos = new global::Array<object>(new object[]{});
			}
			
			{
				global::rtdti.data.TypeInfo type4 = global::lorvinor.data.providers.ABTestProvider.typeInfo;
				type4.func_infos = new global::Array<object>(new object[]{});
			}
			
			{
				global::rtdti.data.TypeInfo type5 = global::lorvinor.data.providers.ABTestProvider.typeInfo;
				type5.prop_infos = new global::Array<object>(new object[]{});
			}
			
		}
		
		
		/// <summary>
		/// Skips the real constructor body, so _abTestMap is unset until setAbTestData or
		/// __hx_setField assigns it.
		/// </summary>
		public ABTestProvider(global::haxe.lang.EmptyObject empty) {
		}
		
		
		public ABTestProvider() {
			global::lorvinor.data.providers.ABTestProvider.__hx_ctor_pf_data_providers_ABTestProvider(this);
		}
		
		
		/// <summary>
		/// Starts every normally built instance with an empty map, so queries return their
		/// fallbacks before any data is loaded.
		/// </summary>
		public static void __hx_ctor_pf_data_providers_ABTestProvider(global::lorvinor.data.providers.ABTestProvider __temp_me331) {
			__temp_me331._abTestMap = new global::haxe.ds.StringMap<int>();
		}
		
		
		/// <summary>
		/// Ignores constructorArgs and always builds an instance with an empty map.
		/// </summary>
		public static object __instantiate__(global::Array constructorArgs) {
			return new global::lorvinor.data.providers.ABTestProvider();
		}
		
		
		public static object __hx_createEmpty() {
			return new global::lorvinor.data.providers.ABTestProvider(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static object __hx_create(global::Array arr) {
			return new global::lorvinor.data.providers.ABTestProvider();
		}
		
		
		/// <summary>
		/// These statics hold the same numbers as the literal fallbacks in the query methods, but
		/// the methods do not read them, so changing a static here does not change what a query
		/// returns.
		/// </summary>
		public static int PRIZE_POOL_TIMER_UPDATE_DEFAULT_VALUE;
		
		public static int PRIZE_POOL_UPDATE_LIMIT_DEFAULT_VALUE;
		
		public static int PLAYERS_TREND_UPDATE_DEFAULT_DELAY;
		
		public static int GAME_TABLE_FORCE_UPDATE_DEFAULT_DELAY;
		
		public static int CONNECTION_STATUS_WINDOW_DEFAULT_VALUE;
		
		public static int CONNECTION_STATUS_HIGH_DEFAULT_VALUE;
		
		public static int CONNECTION_STATUS_MEDIUM_DEFAULT_VALUE;
		
		public static int CONNECTION_STATUS_LOW_DEFAULT_VALUE;
		
		public static int CONNECTION_STATUS_ZERO_DEFAULT_VALUE;
		
		/// <summary>
		/// These hold the same text as the labels getFastPurchaseType returns as literals.
		/// </summary>
		public static string FAST_PURCHASE_DEFAULT;
		
		public static string FAST_PURCHASE_WITH_POPUP;
		
		public static global::rtdti.data.TypeInfo typeInfo;
		
		/// <summary>
		/// Keyed by test name; the key strings used by the queries are all lower case except the
		/// one in hoursTillCountDown.
		/// </summary>
		public global::haxe.ds.StringMap<int> _abTestMap;
		
		/// <summary>
		/// Each call discards earlier data and starts a fresh map. If two elements share a Name,
		/// the later one wins, and an empty list leaves every query on its fallback.
		/// </summary>
		public virtual void setAbTestData(global::Array<object> abTestList) {
			this._abTestMap = new global::haxe.ds.StringMap<int>();
			int _g = 0;
			while (_g < abTestList.length) {
				// The cast expects every entry to be an AbTestElement; an entry of any other type
				// makes the cast throw.
				global::lorvinor.data.dto.AbTestElement abTestElement = ((global::lorvinor.data.dto.AbTestElement) (abTestList[_g]) );
				_g++;
				this._abTestMap.set(abTestElement.Name, abTestElement.Value);
			}
			
		}
		
		
		/// <summary>
		/// Returns the stored value when testName is present, otherwise defaultValue, and 0 when
		/// defaultValue has no value. Example: with "prizepooltimer" stored as 20 the result is 20;
		/// with no such entry the caller's 10 is returned.
		/// </summary>
		public virtual int getTestValue(string testName, global::haxe.lang.Null<int> defaultValue) {
			int tmp = default(int);
			
			if (( !defaultValue.hasValue )) {
				tmp = 0;
			}
			else {
				tmp = defaultValue.@value;
			}
			
			int value = tmp;
			if (this._abTestMap.exists(testName)) {
				// exists was checked just above, so the boxed value read here belongs to a key
				// that is present.
				value = this._abTestMap.get(testName).@value;
			}
			
			return value;
		}
		
		
		public virtual bool isAutoRebuy() {
			// Passing no default means a missing entry reads as 0, so the result is false unless
			// the test sets exactly 1. A value of 2, for instance, also gives false.
			return this.getTestValue("isautorebuy", default(global::haxe.lang.Null<int>)) == 1;
		}
		
		
		public virtual bool playNowAutoBuyIn() {
			return this.getTestValue("playnowautobuyin", default(global::haxe.lang.Null<int>)) == 1;
		}
		
		
		public virtual int hoursTillCountDown() {
			// Returns 0 when the test is absent.
			return this.getTestValue("clientDivTimerHrs", default(global::haxe.lang.Null<int>));
		}
		
		
		public virtual int prizePoolTimerUpdate() {
			return this.getTestValue("prizepooltimer", new global::haxe.lang.Null<int>(10, true));
		}
		
		
		public virtual int prizePoolUpdateLimit() {
			return this.getTestValue("prizepoolupdatelimit", new global::haxe.lang.Null<int>(60, true));
		}
		
		
		public virtual int playersTrendUpdateDelay() {
			return this.getTestValue("playerstrend", new global::haxe.lang.Null<int>(360, true));
		}
		
		
		public virtual int gameTableForceUpdateDelay() {
			return this.getTestValue("gametableforceupdatedelay", new global::haxe.lang.Null<int>(5, true));
		}
		
		
		public virtual bool isFbIncentInvite() {
			// The fallback is 1, so unlike isAutoRebuy this returns true when no data was loaded.
			return this.getTestValue("fbincentinvite", new global::haxe.lang.Null<int>(1, true)) == 1;
		}
		
		
		public virtual string getFastPurchaseType() {
			// The fallback 2 selects the popup label, so only a stored value of exactly 1 gives
			// FAST_PURCHASE_DEFAULT; 0, 2 or 3 all give FAST_PURCHASE_WITH_POPUP.
			int fastPurchaseTestValue = this.getTestValue("fastpurchasetype", new global::haxe.lang.Null<int>(2, true));
			if (( fastPurchaseTestValue == 1 )) {
				return "FAST_PURCHASE_DEFAULT";
			}
			
			return "FAST_PURCHASE_WITH_POPUP";
		}
		
		
		public virtual int getConnectionStatusWindow() {
			return this.getTestValue("connectionstatuswindow", new global::haxe.lang.Null<int>(3, true));
		}
		
		
		public virtual int getHighConnectionStatusValue() {
			return this.getTestValue("connectionstatushigh", new global::haxe.lang.Null<int>(100, true));
		}
		
		
		public virtual int getMediumConnectionStatusValue() {
			return this.getTestValue("connectionstatusmed", new global::haxe.lang.Null<int>(66, true));
		}
		
		
		public virtual int getLowConnectionStatusValue() {
			return this.getTestValue("connectionstatuslow", new global::haxe.lang.Null<int>(33, true));
		}
		
		
		public virtual int getZeroConnectionStatusValue() {
			return this.getTestValue("connectionstatuszero", new global::haxe.lang.Null<int>(0, true));
		}
		
		
		/// <summary>
		/// Only the map field can be written by hash; any other hash goes to the base class.
		/// </summary>
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 964531786:
				{
					// The incoming untyped StringMap is converted to the int-typed map before it
					// is stored.
					this._abTestMap = ((global::haxe.ds.StringMap<int>) (global::haxe.ds.StringMap<object>.__hx_cast<int>(((global::haxe.ds.StringMap) (value) ))) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Method hashes return a Closure bound to this instance, so the method can be called later
		/// by name; the map hash returns the field itself.
		/// </summary>
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1188572804:
				{
					return new global::haxe.lang.Closure(this, "prizePoolUpdateLimit", 1188572804);
				}
				
				
				case 1139192739:
				{
					return new global::haxe.lang.Closure(this, "getZeroConnectionStatusValue", 1139192739);
				}
				
				
				case 1638526179:
				{
					return new global::haxe.lang.Closure(this, "getLowConnectionStatusValue", 1638526179);
				}
				
				
				case 432300982:
				{
					return new global::haxe.lang.Closure(this, "getMediumConnectionStatusValue", 432300982);
				}
				
				
				case 1912956201:
				{
					return new global::haxe.lang.Closure(this, "getHighConnectionStatusValue", 1912956201);
				}
				
				
				case 1728042806:
				{
					return new global::haxe.lang.Closure(this, "getConnectionStatusWindow", 1728042806);
				}
				
				
				case 407337101:
				{
					return new global::haxe.lang.Closure(this, "getFastPurchaseType", 407337101);
				}
				
				
				case 65591388:
				{
					return new global::haxe.lang.Closure(this, "isFbIncentInvite", 65591388);
				}
				
				
				case 764814187:
				{
					return new global::haxe.lang.Closure(this, "gameTableForceUpdateDelay", 764814187);
				}
				
				
				case 1805561007:
				{
					return new global::haxe.lang.Closure(this, "playersTrendUpdateDelay", 1805561007);
				}
				
				
				case 591881786:
				{
					return new global::haxe.lang.Closure(this, "isAutoRebuy", 591881786);
				}
				
				
				case 1092086522:
				{
					return new global::haxe.lang.Closure(this, "playNowAutoBuyIn", 1092086522);
				}
				
				
				case 1670106765:
				{
					return new global::haxe.lang.Closure(this, "hoursTillCountDown", 1670106765);
				}
				
				
				case 168909385:
				{
					return new global::haxe.lang.Closure(this, "getTestValue", 168909385);
				}
				
				
				case 1566667743:
				{
					return new global::haxe.lang.Closure(this, "setAbTestData", 1566667743);
				}
				
				
				case 1366032832:
				{
					return new global::haxe.lang.Closure(this, "prizePoolTimerUpdate", 1366032832);
				}
				
				
				case 964531786:
				{
					return this._abTestMap;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Calls the method matching the hash with arguments taken from dynargs; hashes not listed
		/// here go to the base class.
		/// </summary>
		public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
			switch (hash) {
				case 1188572804:
				{
					return this.prizePoolUpdateLimit();
				}
				
				
				case 1139192739:
				{
					return this.getZeroConnectionStatusValue();
				}
				
				
				case 1638526179:
				{
					return this.getLowConnectionStatusValue();
				}
				
				
				case 432300982:
				{
					return this.getMediumConnectionStatusValue();
				}
				
				
				case 1912956201:
				{
					return this.getHighConnectionStatusValue();
				}
				
				
				case 1728042806:
				{
					return this.getConnectionStatusWindow();
				}
				
				
				case 407337101:
				{
					return this.getFastPurchaseType();
				}
				
				
				case 65591388:
				{
					return this.isFbIncentInvite();
				}
				
				
				case 764814187:
				{
					return this.gameTableForceUpdateDelay();
				}
				
				
				case 1805561007:
				{
					return this.playersTrendUpdateDelay();
				}
				
				
				case 591881786:
				{
					return this.isAutoRebuy();
				}
				
				
				case 1092086522:
				{
					return this.playNowAutoBuyIn();
				}
				
				
				case 1670106765:
				{
					return this.hoursTillCountDown();
				}
				
				
				case 168909385:
				{
					// dynargs[1] may be null or a number; ofDynamic wraps it so a null still
					// selects the 0 fallback.
					return this.getTestValue(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[1]));
				}
				
				
				case 1566667743:
				{
					this.setAbTestData(((global::Array<object>) (global::Array<object>.__hx_cast<object>(((global::Array) (dynargs[0]) ))) ));
					// setAbTestData returns nothing, so this case leaves the switch and the method
					// returns null below.
					break;
				}
				
				
				case 1366032832:
				{
					return this.prizePoolTimerUpdate();
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Lists only the map as an instance field, then lets the base class add its own names.
		/// </summary>
		public override void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("_abTestMap");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
	}
}
