using System;
using System.Threading.Tasks;
using Xunit;
using lorvinor.controllers.popup;
using System.Threading;
using Android.OS;
using OpenTK.Platform.Android;
using lorvinor.log;

namespace Tests.Game
{
	[Collection("Android game")]
	public class CrashLogTests
	{
		/// <summary>The platform's analytics service (005's AnalyticsTracker in the app): it keeps what it is told.</summary>
		class RecordingAnalytics : VelvaDex.Haxe.Analytics.IAnalyticsService
		{
			public readonly System.Collections.Generic.List<string> Events = new System.Collections.Generic.List<string>();
			public void TrackUserInteractionEvent(string eventName, System.Collections.Generic.Dictionary<string, string> attributes, long customerValueIncrease = 0) =>
				Events.Add(eventName + " " + string.Join(",", attributes) + " " + customerValueIncrease);
			public void TrackUserInteractionEvent(string eventName) => Events.Add(eventName);
			public void TrackPurchaseEvent(double cost, string currency) { }
			public void TrackPurchaseEvent(string eventName, double cost, string currency) { }
			public void TrackKeyPerformanceEvent(string eventName, int count) { }
		}

		// A purchase from the store's payment page (StoreController tells it with the item's price): the started
		// root controller's analytics handler tracks it with the price, and its value in cents.
		[Fact]
		public void PaymentPagePurchaseIsTrackedWithItsPriceInCents()
		{
			Looper.PrepareMainLooper();
			var activity = new VelvaDex.Android.MainActivity { Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain) };
			activity.PerformCreate(null);
			activity.PerformResume();
			var view = (AndroidGameView)((Android.Views.ViewGroup)activity.ContentView).GetChildAt(1);
			RunFrames(view, () => activity.Game is lorvinor.TalleNoGame game && game._rootController != null);
			var analytics = new RecordingAnalytics();
			PFApp.game._rootController._analyticsTracker = new lorvinor.controllers.analytics.CsAnalyticsTracker(analytics);

			PFApp.game._rootController._eventDispatcher.dispatchEvent("ANALYTICS_PAYMENT_PAGE_PURCHASE_SUCESSFULL", 4.99);

			Assert.Equal(new[] { "_PaymentPage_PurchaseCompleted [ItemPrice, 4.99] 499" }, analytics.Events);
			activity.PerformPause();
			activity.PerformStop();
			activity.PerformDestroy();
		}

		static void RunFrames(AndroidGameView view, Func<bool> done)
		{
			for (int i = 0; i < 500 && !done(); i++)
			{
				Looper.MainLooper.RunPending();
				view.RunFrame(1.0 / 60);
				Thread.Sleep(10);
			}
		}
	}

	// In turn with the service tests, whose loggers of their own replace the app's shared one.
	[Collection("Android host")]
	public class SendLogsTests
	{
		// The send-logs popup's step: PFLog.send has the app's logger (005) upload its log files to the collector,
		// and the key the collector answers comes back to the popup's callback.
		[Fact]
		public async Task SentLogsAreAnsweredWithTheCollectorsKey()
		{
			var reply = new TaskCompletionSource<string>();
			PFLog.send(new SendLogsState_process_Fun(key => reply.TrySetResult("sent " + key)),
				new SendLogsState_process_Fun(message => reply.TrySetResult("failed " + message)));

			Assert.Equal("sent logs-key-1", await reply.Task.WaitAsync(TimeSpan.FromSeconds(20)));
			Assert.Contains("name=logs; filename=velvadex_PCL_logs_0", AppStart.LogCollector.LastBody);
		}
	}
}
