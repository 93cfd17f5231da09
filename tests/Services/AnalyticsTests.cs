/*
 * Checks that the analytics tracker forwards a purchase to both tracking services, AppsFlyer
 * first. Also checks that the crash tracker logs an exception thrown in a UI-thread action and
 * then lets it propagate.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.OS;
using VelvaDex.Haxe.Analytics;
using VelvaDex.Haxe.AppsFlyer;
using VelvaDex.Haxe.Facebook;
using VelvaDex.Haxe.Logs;
using Xunit;

namespace Tests.Services
{
	/// <summary>
	/// Tests in the same xUnit collection do not run in parallel, which keeps the shared Android
	/// host state from being used by two tests at once.
	/// </summary>
	[Collection("Android host")]
	public class AnalyticsTests
	{
		/// <summary>
		/// Stands in for either service. Both instances append to one list, so the order of calls
		/// across the two services is kept.
		/// </summary>
		private class RecordedEvents : IFacebookEvents, IAppsFlyerEvents
		{
			public readonly List<string> Calls;
			private readonly string _name;

			public RecordedEvents(string name, List<string> calls)
			{
				_name = name;
				Calls = calls;
			}

			public void TrackPurchaseEvent(double cost, string currency)
			{
				Calls.Add(_name + " purchase " + cost + " " + currency);
			}

			public void TrackPurchaseEvent(string eventName, double cost, string currency)
			{
				Calls.Add(_name + " " + eventName + " " + cost + " " + currency);
			}

			public void TrackKeyPerformanceEvent(string eventName, int count)
			{
				Calls.Add(_name + " " + eventName + " " + count);
			}
		}

		[Fact]
		public void AnalyticsTracker_ForwardsAPurchaseToAppsFlyerAndFacebook()
		{
			var calls = new List<string>();
			var activity = new LifecycleActivity();
			var tracker = new AnalyticsTracker(activity, activity, new RecordedEvents("facebook", calls), new RecordedEvents("appsflyer", calls));

			// A user interaction records nothing in either service, since the expected list holds
			// only the purchase.
			tracker.TrackUserInteractionEvent("Login", null, 0);
			tracker.TrackPurchaseEvent(4.5, "USD");

			Assert.Equal(new[] { "appsflyer purchase 4.5 USD", "facebook purchase 4.5 USD" }, calls);
		}

		[Fact]
		public void CrashTracker_LogsAnExceptionEscapingTheUiThread_AndLetsItEndTheApp()
		{
			Logger.Initialize();
			CrashTracker.Initialize(new LifecycleActivity(), "crash-app-id", "1.0");
			new LifecycleActivity().RunOnUiThread(() => { throw new InvalidOperationException("table state lost"); });

			// RunPending runs the queued action on the main looper, and the exception reaches the
			// caller there.
			Assert.Throws<InvalidOperationException>(() => Looper.MainLooper.RunPending());

			Assert.Contains("table state lost", Encoding.UTF8.GetString(BaseLogger.GetFlatLogData()));
		}
	}
}
