/*
 * Adapts the game's tracking interface to the analytics service. Each method forwards one event,
 * filling in defaults for missing counts and lifetime values, and a fixed name and currency for
 * retention and first deposit.
 */
namespace lorvinor.controllers.analytics {
	/// <summary>
	/// The game's analytics events, sent through the platform's analytics service.
	/// </summary>
	public class CsAnalyticsTracker : global::haxe.lang.HxObject, global::lorvinor.controllers.analytics.IAnalyticsTracker {
		public CsAnalyticsTracker(global::VelvaDex.Haxe.Analytics.IAnalyticsService analyticsService) {
			this._analyticsService = analyticsService;
		}
		
		
		public global::VelvaDex.Haxe.Analytics.IAnalyticsService _analyticsService;
		
		/// <summary>
		/// The parameters go as text; the lifetime value raises the customer's value.
		/// </summary>
		public virtual void trackEvent(string @event, global::haxe.ds.StringMap<object> parameters, global::haxe.lang.Null<int> lifeTimeValue) {
			global::System.Collections.Generic.Dictionary<string, string> attributes = new global::System.Collections.Generic.Dictionary<string, string>();
			// Null parameters send an empty attribute map; otherwise every value is turned into
			// its string form under its own key.
			if (( parameters != null )) {
				object keys = parameters.keys();
				while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(keys, "hasNext", 407283053, null))) {
					string key = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.callField(keys, "next", 1224901875, null));
					attributes[key] = global::Std.@string(parameters.@get(key).toDynamic());
				}
				
			}
			
			// A missing lifetime value is sent as 0.
			this._analyticsService.TrackUserInteractionEvent(@event, attributes, ( lifeTimeValue.hasValue ? lifeTimeValue.@value : 0 ));
		}
		
		
		public virtual void trackPurchase(double cost, string @event, string currency) {
			this._analyticsService.TrackPurchaseEvent(@event, cost, currency);
		}
		
		
		public virtual void trackKeyPerformanceEvent(string @event, global::haxe.lang.Null<int> count) {
			// A missing count is sent as 1, meaning a single occurrence.
			this._analyticsService.TrackKeyPerformanceEvent(@event, ( count.hasValue ? count.@value : 1 ));
		}
		
		
		public virtual void trackRetention() {
			this._analyticsService.TrackUserInteractionEvent("Retention");
		}
		
		
		public virtual void trackFirstTimeDeposit(double cost) {
			// The currency is fixed to USD here, and the event name is fixed too.
			this._analyticsService.TrackPurchaseEvent("FirstTimeDeposit", cost, "USD");
		}
		
		
		/// <summary>
		/// Only the level-up that crosses level five counts.
		/// </summary>
		public virtual void trackLevelFiveReached(int previousLevel, int reachedLevel) {
			// Going from level 4 to level 6 sends the event; going from 5 to 6 or from 3 to 4 does
			// not, so only the step that crosses five fires it.
			if (( ( previousLevel < 5 ) && ( reachedLevel >= 5 ) )) {
				this._analyticsService.TrackKeyPerformanceEvent("LevelFiveReached", 1);
			}
		}
		
		
	}
}
