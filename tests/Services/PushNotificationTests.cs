/*
 * Checks that push setup hands a non-empty token to subscribers and keeps it. Also checks that a
 * local notification appears among the system's active notifications with its text.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using VelvaDex.Haxe.PushNotifications;
using Xunit;

namespace Tests.Services
{
	[Collection("Android host")]
	public class PushNotificationTests
	{
		[Fact]
		public async Task Setup_RegistersAndHandsOnThePushToken()
		{
			var logic = PushNotificationLogic.Instance();
			var changed = new TaskCompletionSource<string>();
			// Subscribed before setup, so a token raised during SetupPushNotifications is not
			// missed.
			logic.NotificationTokenChanged += token => changed.TrySetResult(token);

			logic.SetupPushNotifications();

			var received = await changed.Task.WaitAsync(TimeSpan.FromSeconds(10));
			Assert.False(string.IsNullOrEmpty(received));
			Assert.Equal(received, logic.NotificationToken);
		}

		[Fact]
		public void LocalNotification_IsReceivedAndShown()
		{
			var manager = (NotificationManager)global::Android.App.Application.Context.GetSystemService(Context.NotificationService);

			PushNotificationLogic.Instance().CreateLocalNotification("Your free chips are waiting", 0);

			string shown = null;
			// Polls every 100 ms, up to 100 times (about 10 seconds), for an active notification
			// under the service's id and reads its text extra.
			for (var i = 0; i < 100 && shown == null; i++)
			{
				Thread.Sleep(100);
				shown = manager.GetActiveNotifications().Where(n => n.Id == GcmService.REMOTE_NOTIFICATION_ID)
					.Select(n => n.Notification.Extras.GetString(Notification.ExtraText)).FirstOrDefault();
			}
			Assert.Equal("Your free chips are waiting", shown);
		}
	}
}
