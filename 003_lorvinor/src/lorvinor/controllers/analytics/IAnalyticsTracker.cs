/*
 * Declares the analytics tracking contract: generic events with optional parameters and lifetime
 * value, purchases with cost and currency, key performance counts, retention, first deposits and
 * level milestones.
 */
namespace lorvinor.controllers.analytics {
	public interface IAnalyticsTracker : global::haxe.lang.IHxObject {
		
		void trackEvent(string @event, global::haxe.ds.StringMap<object> parameters, global::haxe.lang.Null<int> lifeTimeValue);
		
		void trackPurchase(double cost, string @event, string currency);
		
		void trackKeyPerformanceEvent(string @event, global::haxe.lang.Null<int> count);
		
		void trackRetention();
		
		void trackFirstTimeDeposit(double cost);
		
		void trackLevelFiveReached(int previousLevel, int reachedLevel);
		
	}
}
