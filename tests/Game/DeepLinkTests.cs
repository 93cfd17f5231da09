using Autofac;
using Xunit;
using lorvinor.controllers;
using lorvinor.data.providers;
using lorvinor.logic.pushnotifications;
using lorvinor.servercommunication;
using VelvaDex.Haxe.MobileAppData;
using VelvaDex.Haxe.PushNotifications;

namespace Tests.Game
{
	// The host hands a deep link (MainActivity.OnNewIntent) and a new push token (the GCM service)
	// to the game while the root controller runs: the token goes to the server, the link becomes
	// a "ProceedDeeplink" special action.
	[Collection("Android host")]
	public class DeepLinkTests
	{
		[Fact]
		public void RunningGameSendsANewPushTokenAndClaimsADeepLink()
		{
			using (var platform = new Tests.Engine.NullPlatform(Tests.Engine.GameTests.EmptyZip()))
			using (var game = new Tests.Scenes.SceneGame(platform))
			{
				var events = new lorvinor.events.EventDispatcher();
				var user = new UserDataProvider();
				user.userId = 1001;
				var app = new AppDataProvider();
				var service = new ReconnectTests.Service(new RequestManager(events, user, Wire.Tracker()), events, user, app);
				var builder = new ContainerBuilder();
				builder.Register(c => new ClaimSpecialActionController(null, user));
				builder.Register(c => new sm.shared.ControllerFactory(c.Resolve<ILifetimeScope>()));
				using (var container = builder.Build())
				{
					var root = new RootController(null, container.Resolve<sm.shared.ControllerFactory>(), null, service, user, null, null, null, null, null, null, null,
						Wire.Tracker(), null, null, events, null, null, new MobilePlatformDataProvider(), app, null, null, null, new MobilePushNotificationService(), null, null);
					root.setCanvas(new Evtero.Scene.V3.ContainerNode(game));
					root._rootScene = new Evtero.Scene.V3.ContainerNode(game);
					// Starts with no login scenes here: it gets as far as its listeners.
					root.onStart();

					PushNotificationLogic.Instance().NotificationToken = "token-7";
					Assert.Equal("token-7", app.notificationToken);
					var sent = Assert.Single(service.sent);
					Assert.Equal("UpdateDeviceToken", sent.apiMethod);
					Assert.Contains("token-7", haxe.lang.Runtime.toString(sent.data));

					StaticMobileAppData.DeepLink = "bonus/42";
					var claim = Assert.IsType<ClaimSpecialActionController>(root._childControllers[root._childControllers.length - 1]);
					Assert.Equal("ProceedDeeplink", claim.actionName);
					Assert.Equal("deeplinkurl,bonus/42", claim.actionParams);

					root.onStop();
					StaticMobileAppData.DeepLink = "";
				}
			}
		}
	}
}
