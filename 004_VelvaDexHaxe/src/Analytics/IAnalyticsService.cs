/*
 * Declares contracts for sending analytics events (user interactions with string attributes,
 * purchases with cost and currency, and counted key events) and for raising a generic new-intent
 * event.
 */
using System;
using System.Collections.Generic;

namespace VelvaDex.Haxe.Analytics
{
	public interface IAnalyticsService
	{
		void TrackUserInteractionEvent(string eventName, Dictionary<string, string> attributes, long customerValueIncrease = 0);

		void TrackUserInteractionEvent(string eventName);

		void TrackPurchaseEvent(double cost, string currency);

		void TrackPurchaseEvent(string eventName, double cost, string currency);

		void TrackKeyPerformanceEvent(string eventName, int count);
	}

	public interface INewIntentEventProvider<TIntent>
	{
		event Action<TIntent> NewIntent;
	}
}
