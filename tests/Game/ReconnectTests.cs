/*
 * Builds GetLobbyController with communicators whose processRequest only records the request, then
 * plays the server's part by calling their success and error callbacks directly with answers from
 * Wire.Answer. StartGetLobby must run first in each test, because it fills the shared fields that
 * the helper and the assertions read. ExpireSessionAndSignInAgain answers the first lobby request
 * with 401 and the resulting Authenticate with success, which leaves a second lobby request
 * waiting for its answer. The last test sends the reconnect popup's result through RootController
 * to the app restart logic.
 */
using System.Collections.Generic;
using Autofac;
using Xunit;
using lorvinor.controllers;
using lorvinor.controllers.popup;
using lorvinor.data.providers;
using lorvinor.logic.guest;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;
using lorvinor.storage;

namespace Tests.Game
{
	// An expired session: the server answers the lobby request with 401. GetLobbyController signs
	// the player in again through ServerAuthController and asks once more; a second expiry goes to
	// the app's reconnect popup.
	public class ReconnectTests
	{
		/// <summary>
		/// Dictionary storage that ignores userSpecific and returns null for a key it doesn't hold.
		/// </summary>
		class MemoryStorage : IStorage
		{
			readonly Dictionary<string, object> values = new Dictionary<string, object>();
			public object get(string key, haxe.lang.Null<bool> userSpecific) => values.TryGetValue(key, out var v) ? v : null;
			public void save(string key, object value, haxe.lang.Null<bool> userSpecific) => values[key] = value;
		}

		/// <summary>The communicators as the program builds them; the requests they send are kept here instead of going out.</summary>
		class Lobby : LobbyServerCommunicator
		{
			public readonly List<PFRequestMessage> sent = new List<PFRequestMessage>();
			public Lobby(RequestManager requests, lorvinor.events.EventDispatcher events, UserDataProvider user, AppDataProvider app)
				: base(requests, events, Wire.Tracker(), null, new LobbyRequestFactory(user, app, new CsUriProvider())) { }
			/// <summary>
			/// No callback is kept, so a test answers by calling the onGetLobby callbacks itself
			/// with the recorded request.
			/// </summary>
			public override void processRequest(PFRequestMessage request, haxe.lang.Function onSuccess, haxe.lang.Function onError) => sent.Add(request);
		}

		internal class Service : ServiceCommunicator
		{
			public readonly List<PFRequestMessage> sent = new List<PFRequestMessage>();
			public Service(RequestManager requests, lorvinor.events.EventDispatcher events, UserDataProvider user, AppDataProvider app)
				: base(requests, events, Wire.Tracker(), null, new ServiceRequestFactory(user, app, new CsUriProvider())) { }
			/// <summary>
			/// Keeps the Authenticate request in sent; tests answer it through the onAuthenticate
			/// callbacks.
			/// </summary>
			public override void processRequest(PFRequestMessage request, haxe.lang.Function onSuccess, haxe.lang.Function onError) => sent.Add(request);
		}

		/// <summary>
		/// A successful Authenticate answer for player 1001 with a new user key.
		/// </summary>
		const string AuthAnswer = @"{ ""Id"": 1001, ""DisplayName"": ""Guest"", ""FirstName"": ""Guest"", ""ImageUrl"": """", ""Ti"": ""0"",
			""Auth"": { ""UserKey"": ""new-key"", ""VersionStatus"": 0, ""GameType"": 0, ""Pm"": 0, ""Is"": 0, ""Cc"": ""US"", ""Fu"": """", ""Ab"": [], ""Pops"": [] } }";

		/// <summary>
		/// A successful lobby answer; its TotalChips of 10000 is what the first test reads back.
		/// </summary>
		const string LobbyAnswer = @"{ ""Player"": { ""Id"": 1001, ""DisplayName"": ""Guest"", ""Level"": ""1"", ""TotalChips"": 10000, ""AvailableChips"": 10000 },
			""Rooms"": [], ""Pops"": [], ""Di"": { ""DivisionNumber"": 1, ""SubLeagueId"": 1, ""DivisionEnd"": ""2030-01-01 12:00:00"" }, ""Lp"": [] }";

		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets a fresh dispatcher,
		/// listener and recorded lists.
		/// </summary>
		lorvinor.events.EventDispatcher events = new lorvinor.events.EventDispatcher();
		Heard reconnect = new Heard();
		Lobby lobby;
		Service service;
		GetLobbyController controller;

		GetLobbyController StartGetLobby()
		{
			var storage = new MemoryStorage();
			storage.save("user_id", 1001.0, default(haxe.lang.Null<bool>));
			var user = new UserDataProvider();
			user.userId = 1001;
			var app = new AppDataProvider();
			// Both communicators share one RequestManager, dispatcher and user provider, so a
			// sign-in updates the same user the lobby requests are built for.
			var requests = new RequestManager(events, user, Wire.Tracker());
			lobby = new Lobby(requests, events, user, app);
			service = new Service(requests, events, user, app);
			var builder = new ContainerBuilder();
			// Registered so the controller factory can make a ServerAuthController when
			// GetLobbyController has to sign in again.
			builder.Register(c => new ServerAuthController(service, user, app, new GuestLoginHelper(storage, null)));
			builder.Register(c => new sm.shared.ControllerFactory(c.Resolve<ILifetimeScope>()));
			var container = builder.Build();
			// The listener must be in place before start, or a reconnect event raised later in the
			// test could not be recorded.
			events.addListener("SERVER_RECCONECT_ERROR_OCCURED", reconnect);

			controller = new GetLobbyController(lobby, user, new SessionDataProvider(), storage, null, container.Resolve<sm.shared.ControllerFactory>());
			// initialize must run before start, and start sends the first GetLobby request.
			controller.initialize();
			controller.start();
			return controller;
		}

		void ExpireSessionAndSignInAgain()
		{
			// Answers the latest lobby request with 401 and an empty body.
			lobby.onGetLobbyErrorCb(Wire.Answer(401, "", lobby.sent[lobby.sent.Count - 1]));
			// Exactly one Authenticate request shows that a 401 starts one sign-in.
			Assert.Equal("Authenticate", Assert.Single(service.sent).apiMethod);
			service.onAuthenticateSuccessCb(Wire.Answer(200, AuthAnswer, service.sent[0]));
			// A successful sign-in sends GetLobby again, so two lobby requests are now recorded.
			Assert.Equal(2, lobby.sent.Count);
		}

		[Fact]
		public void ExpiredSessionSignsInAgainAndLoadsTheLobby()
		{
			StartGetLobby();
			Assert.Equal("GetLobby", Assert.Single(lobby.sent).apiMethod);

			ExpireSessionAndSignInAgain();
			// The result stays open until the repeated lobby request is answered.
			Assert.False(controller.get_result().get_isCompleted());

			lobby.onGetLobbySuccessCb(Wire.Answer(200, LobbyAnswer, lobby.sent[1]));
			var result = controller.get_result().get_result().value;
			Assert.Equal(GetLobbyResultType.Success, result.type);
			Assert.Equal(10000, result.data.player.TotalChips);
			Assert.Empty(reconnect.values);
		}

		[Fact]
		public void SessionExpiredAgainAfterSigningInShowsTheReconnectPopup()
		{
			StartGetLobby();
			ExpireSessionAndSignInAgain();

			// A second 401, arriving after the sign-in, ends the retrying.
			lobby.onGetLobbyErrorCb(Wire.Answer(401, "", lobby.sent[1]));

			// Still one Authenticate, so no second sign-in was tried.
			Assert.Single(service.sent);
			Assert.Equal("Let's Play!", Assert.IsType<lorvinor.presenters.SystemPopupData>(reconnect.value).title);
			var result = controller.get_result().get_result().value;
			Assert.Equal(GetLobbyResultType.Error, result.type);
			Assert.Equal(401, result.error.httpStatus);
		}

		[Fact]
		public void FailedSignInEndsTheLobbyRequestWithTheError()
		{
			StartGetLobby();
			lobby.onGetLobbyErrorCb(Wire.Answer(401, "", lobby.sent[0]));

			// A failed sign-in ends the lobby result with the sign-in's own status, 500 and not
			// the first 401, and GetLobby is not asked again.
			service.onAuthenticateErrorCb(Wire.Answer(500, "", service.sent[0]));

			var result = controller.get_result().get_result().value;
			Assert.Equal(GetLobbyResultType.Error, result.type);
			Assert.Equal(500, result.error.httpStatus);
			Assert.Single(lobby.sent);
		}
			/// <summary>
			/// Counts restartApp calls so the test can check the app is restarted exactly once.
			/// </summary>
			class Restarts : haxe.lang.HxObject, lorvinor.logic.reconnect.IAppRestartLogic
		{
			public int count;
			public void restartApp() => count++;
		}

		// The reconnect popup's only button, REFRESH, closes it without a value; the app restarts.
		[Fact]
		public void RefreshOnTheReconnectPopupRestartsTheApp()
		{
			var context = new ShownIn<lorvinor.presenters.SystemPopupResult>();
			var popup = new ReconnectPopupController(null, new NoScenes());
			popup.set_viewContext(context);
			popup.initialize();
			popup.start();
			var restarts = new Restarts();
			// Only the event dispatcher and the restart logic are given; every other dependency is
			// null.
			var root = new RootController(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, events, null, null, null, null, null, null, restarts, null, null, null);
			var shown = new hxasync.TaskCompletionSource<Unit>((hxasync.cancellation.CancellationTokenSource)null);
			// ReconnectPopupControllerCallback returns a function; calling it hooks the restart
			// and the shown task onto the popup's result.
			root.ReconnectPopupControllerCallback(popup, shown)(null);

			// Completing the view context's task with an empty result is what lets the root
			// controller restart the app and complete shown.
			context.Shown.setResult(new core.OperationResult<lorvinor.presenters.SystemPopupResult>(default(haxe.lang.Null<lorvinor.presenters.SystemPopupResult>)));

			Assert.Equal(1, restarts.count);
			Assert.True(shown.task.get_isCompleted());
		}
	}
}
