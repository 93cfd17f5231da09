using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Autofac;
using Xunit;
using lorvinor.controllers.facebook;
using lorvinor.controllers.facebook.invitablefriendslogic;
using lorvinor.controllers.facebook.invitefriendslogic;
using lorvinor.data.constants;
using lorvinor.data.providers;
using lorvinor.presenters;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;
using sm.shared;

namespace Tests.Game
{
	[Collection("Android host")]
	public class FacebookTests
	{
		/// <summary>The Facebook service: it keeps what it is asked for and answers nothing.</summary>
		class Facebook : VelvaDex.Haxe.Facebook.IFacebook
		{
			public readonly List<string> FriendsAskedFor = new List<string>();
			public void GetInvitableFriends(string pictureSize) { FriendsAskedFor.Add(pictureSize); }
			public void Logout() { }
			public void Authenticate(string[] permissions = null, bool ignoreCachedToken = false) { }
			public void ShowInviteFriendsDialog(string title, string message, string[] friends) { }
			public void CheckIfNeedsNewToken() { }
			public void Dispose() { }
			public event Action DialogOpened, DialogClosed, AuthenticationCancelled, FriendsInviteCancelled, GetInvitableFriendsCancelled, LoginReached;
			public event Action<string> AuthenticationSuccess, AuthenticationFailed, FriendsInviteFailed, GetInvitableFriendsSuccess, GetInvitableFriendsFailed;
			public event Action<string[]> FriendsInviteSuccess;
			public event Action<bool> NeedsAccessToken;
			public event Action<IEnumerable<string>> LoginCompleted;
		}

		/// <summary>The friend picker without its scene: it keeps the friends it is given.</summary>
		class FriendsPicker : lorvinor.controllers.popup.invitefriends.InviteFriendsPopupController
		{
			public FriendsPicker() : base(null, null, null) { }
			public override void onInitialize() { }
			public override void onStart() { }
			public override void setupData(global::Array<object> friends, int total, haxe.lang.Null<double> reward) { _friends = friends; }
		}

		/// <summary>The error popup without its scene: it stays open, so a failed flow stops there.</summary>
		class OpenErrorPopup : lorvinor.controllers.popup.ErrorPopupController
		{
			public OpenErrorPopup() : base(null, null) { }
			public override void onInitialize() { }
			public override void onStart() { }
			public override void setErrorData(SystemPopupData errorData) { }
		}

		class MemoryStorage : lorvinor.storage.IStorage
		{
			public object get(string key, haxe.lang.Null<bool> userSpecific) => null;
			public void save(string key, object value, haxe.lang.Null<bool> userSpecific) { }
		}

		/// <summary>Invite friends as the lobby starts it, for a player signed in with Facebook.</summary>
		static InviteFriendsController StartInvite(AnsweringRequests server, VelvaDex.Haxe.Facebook.IFacebook facebook, Analytics analytics)
		{
			var user = new UserDataProvider { userId = 1001, accessToken = "token" };
			var events = new lorvinor.events.EventDispatcher();
			var tracker = new lorvinor.controllers.analytics.CsAnalyticsTracker(analytics);
			var builder = new ContainerBuilder();
			builder.RegisterType(typeof(ControllerFactory)).AsSelf().InstancePerLifetimeScope();
			builder.RegisterType(typeof(InviteFriendsController)).ExternallyOwned();
			builder.RegisterType(typeof(CsInviteLogic)).As(typeof(IInviteFriendsLogic)).ExternallyOwned();
			builder.RegisterType(typeof(CsGetInvitableFriendsLogic)).As(typeof(IGetInvitableFriendsLogic)).ExternallyOwned();
			builder.RegisterType(typeof(FriendsPicker)).As(typeof(lorvinor.controllers.popup.invitefriends.InviteFriendsPopupController)).ExternallyOwned();
			builder.RegisterType(typeof(OpenErrorPopup)).As(typeof(lorvinor.controllers.popup.ErrorPopupController)).ExternallyOwned();
			builder.RegisterInstance<VelvaDex.Haxe.Facebook.IFacebook>(facebook);
			builder.RegisterInstance(new PlayerServerCommunicator(server, events, tracker, new PlayerRequestFactory(user, new AppDataProvider(), new CsUriProvider())));
			builder.RegisterInstance(user);
			builder.RegisterInstance(events);
			builder.RegisterInstance<SpinnerOverlayFactory>(new NoSpinners());
			builder.RegisterInstance<lorvinor.controllers.analytics.IAnalyticsTracker>(tracker);
			builder.RegisterInstance<lorvinor.storage.IStorage>(new MemoryStorage());
			builder.RegisterInstance(new ABTestProvider());
			var factory = builder.Build().Resolve<ControllerFactory>();

			var invite = factory.createEx<InviteFriendsController>(typeof(InviteFriendsController), null).withContext(new NoViews()).build();
			invite.start();
			return invite;
		}

		[Fact]
		public void InviteTakesTheServersFacebookInviteAndAsksFacebookForFriends()
		{
			var server = new AnsweringRequests { Body = @"{ ""Result"": [
				{ ""InvitationType"": 1, ""Version"": 1, ""UrlId"": 1, ""Subject"": ""Mail"", ""Body"": ""Mail body"" },
				{ ""InvitationType"": 3, ""Version"": 2, ""UrlId"": 5, ""Subject"": ""Join me"", ""Body"": ""Play with me"" } ] }" };
			var facebook = new Facebook();

			var invite = StartInvite(server, facebook, new Analytics());

			Assert.Equal(PFWebConstants.API_GET_INVITATION_METHODS, Assert.Single(server.Sent).apiMethod);
			Assert.Equal("Join me", invite._inviteMethod.Subject);
			Assert.Equal(5, invite._inviteMethod.UrlId);
			Assert.Equal(new[] { "70" }, facebook.FriendsAskedFor);
		}

		[Fact]
		public void WithoutTheServersInviteMethodsTheDefaultOneIsUsed()
		{
			var server = new AnsweringRequests { Status = 500, Body = "" };
			var facebook = new Facebook();
			var analytics = new Analytics();

			var invite = StartInvite(server, facebook, analytics);

			Assert.Equal(3, invite._inviteMethod.InvitationType);
			Assert.Contains("InviteFriends_NoSendInviteAction", analytics.Events);
			Assert.Equal(new[] { "70" }, facebook.FriendsAskedFor);
		}

		/// <summary>After a Facebook login the player answers Ok, invite friends gets the friends the Graph API's stand-in lists.</summary>
		[Fact]
		public async Task InviteGetsTheFriendsTheGraphListsAfterAFacebookLogin()
		{
			var activity = new Tests.Services.AnsweringActivity();
			var facebook = new VelvaDex.Haxe.Facebook.Facebook(activity, activity, new VelvaDex.Haxe.Facebook.FacebookSettings("app-id", "velvadex", TimeSpan.FromSeconds(30), 20), TaskScheduler.Default);
			facebook.Logout();
			var signedIn = new TaskCompletionSource<string>();
			facebook.AuthenticationSuccess += token => signedIn.TrySetResult(token);
			facebook.Authenticate(new[] { "public_profile", "user_friends" });
			activity.Answer(Android.App.Result.Ok);
			await signedIn.Task.WaitAsync(TimeSpan.FromSeconds(10));

			var invite = StartInvite(new AnsweringRequests { Body = @"{ ""Result"": [ { ""InvitationType"": 3, ""Version"": 2, ""UrlId"": 5, ""Subject"": ""Join me"", ""Body"": ""Play with me"" } ] }" }, facebook, new Analytics());
			for (int i = 0; i < 500 && (invite._inviteFriendsPopupController?._friends.length ?? 0) == 0; i++)
				await Task.Delay(10);
			facebook.Logout();

			var friends = invite._inviteFriendsPopupController._friends;
			Assert.Equal(new[] { "Ada", "Ben" }, new[] { ((lorvinor.facebook.FacebookFriend)friends[0]).firstName, ((lorvinor.facebook.FacebookFriend)friends[1]).firstName });
		}

		[Theory]
		[InlineData(1, typeof(lorvinor.presenters.invitefriends.IncitationInviteFriendsPopup))]
		[InlineData(0, typeof(lorvinor.presenters.invitefriends.SimpleInviteFriendsPopup))]
		public void TheFriendPickerIsThePopupTheABTestPicks(int fbIncentInvite, System.Type popup)
		{
			var abTests = new ABTestProvider();
			abTests.setAbTestData(new global::Array<object>(new object[] { new lorvinor.data.dto.AbTestElement { Name = "fbincentinvite", Value = fbIncentInvite } }));
			var picker = new lorvinor.controllers.popup.invitefriends.InviteFriendsPopupController(null, new NoScenes(), abTests);

			Record.Exception(() => picker.onInitialize()); // the scene-less popup has no signals to join
			Assert.IsType(popup, picker._popup);
		}
	}
}
