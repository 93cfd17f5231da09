/*
 * These helpers are shared by the game tests, followed by tests of the lobby communicator's league
 * and bonus answers. Wire builds server answers and an analytics tracker whose service does
 * nothing. Heard records every value a signal or event delivers, ShownIn hands a popup a task the
 * test finishes, and NoScenes creates views without constructing them. LeagueTests calls the
 * communicator's success and error callbacks directly with answers. It also resolves the
 * league-end popup through an Autofac container built from the server-popup module, and checks
 * that an expired session goes to the reconnect event rather than the lobby.
 */
using System.Collections.Generic;
using Autofac;
using Xunit;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;
using lorvinor.servercommunication.uriprovider;

namespace Tests.Game
{
	/// <summary>What the lobby, target list and reconnect tests share: answers as the server sends them, and a listener that keeps what it hears.</summary>
	static class Wire
	{
		/// <summary>
		/// The request is optional and stays null when not given; the status and content are set
		/// exactly as passed.
		/// </summary>
		public static PFResponseMessage Answer(int status, string content, PFRequestMessage request = null)
		{
			var response = new PFResponseMessage();
			response.statusCode = status;
			response.content = content;
			response.requestMessage = request;
			return response;
		}

		public static lorvinor.controllers.analytics.CsAnalyticsTracker Tracker() =>
			new lorvinor.controllers.analytics.CsAnalyticsTracker(new NoAnalytics());

		class NoAnalytics : VelvaDex.Haxe.Analytics.IAnalyticsService
		{
			public void TrackUserInteractionEvent(string eventName, Dictionary<string, string> attributes, long customerValueIncrease = 0) { }
			public void TrackUserInteractionEvent(string eventName) { }
			public void TrackPurchaseEvent(double cost, string currency) { }
			public void TrackPurchaseEvent(string eventName, double cost, string currency) { }
			public void TrackKeyPerformanceEvent(string eventName, int count) { }
		}
	}

	class Heard : haxe.lang.Function
	{
		/// <summary>
		/// Every delivered value is kept in arrival order; value gives the last one, or null when
		/// nothing has arrived.
		/// </summary>
		public readonly List<object> values = new List<object>();
		public Heard() : base(1, 0) { }
		public object value => values.Count == 0 ? null : values[values.Count - 1];
		/// <summary>
		/// When the object argument is undefined, the value came through the numeric parameter, so
		/// f is recorded instead.
		/// </summary>
		public override object __hx_invoke1_o(double f, object d) { values.Add(d == haxe.lang.Runtime.undefined ? f : d); return null; }
	}

	/// <summary>The view context a popup shows in; the test decides how showing ends.</summary>
	class ShownIn<R> : sydenor.common.ui.IViewContext
	{
		/// <summary>
		/// show ignores the popup and the behavior and returns this same task for any T. The cast
		/// from object matches only when T is R.
		/// </summary>
		public readonly hxasync.TaskCompletionSource<core.OperationResult<R>> Shown =
			new hxasync.TaskCompletionSource<core.OperationResult<R>>((hxasync.cancellation.CancellationTokenSource)null);

		public hxasync.Task<core.OperationResult<T>> show<T>(sydenor.common.ui.Popup<T> popup, hxasync.cancellation.CancellationToken cancellationToken, sydenor.common.ui.IShowingBehavior showingBehavior) =>
			(hxasync.Task<core.OperationResult<T>>)(object)Shown.task;

		public Evtero.Scene.V3.ContainerNode get_view() => null;

		public void Dispose() { }
	}

	/// <summary>No scenes here: a popup view is made without one.</summary>
	class NoScenes : sm.shared.UIFactory
	{
		public NoScenes() : base(null, null) { }
		/// <summary>
		/// Despite its name, this returns an object with no constructor run and no initialization,
		/// so no scene is needed.
		/// </summary>
		public override T createAndInitialize<T>(System.Type type) => (T)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
	}

	public class LeagueTests
	{
		static LobbyServerCommunicator Communicator(lorvinor.events.EventDispatcher events)
		{
			var tracker = Wire.Tracker();
			// The request factory gets fresh user and app providers; the tests below call the
			// callbacks directly, so no request is sent.
			return new LobbyServerCommunicator(new RequestManager(events, null, tracker), events, tracker, null,
				new LobbyRequestFactory(new UserDataProvider(), new AppDataProvider(), new CsUriProvider()));
		}

		[Fact]
		public void LeaguesInfoAnswerIsParsedForTheLeagueInfoPopup()
		{
			var communicator = Communicator(new lorvinor.events.EventDispatcher());
			var data = new Heard();
			communicator.onGetLeaguesInfoData.add(data);

			// The success callback is called with a ready answer, so the parsing is tested without
			// any request.
			communicator.onGetLeaguesInfoSuccessCb(Wire.Answer(200,
				@"{ ""Leagues"": [ { ""Id"": 1, ""Name"": ""Bronze"", ""UserPhoto"": """", ""PlayersAmount"": 2, ""GlobalPrizePool"": 100000, ""Benefits"": [] },
				                   { ""Id"": 2, ""Name"": ""Silver"", ""UserPhoto"": """", ""PlayersAmount"": 0, ""GlobalPrizePool"": 500000, ""Benefits"": [] } ],
				    ""TotalPlayersAmount"": 2 }"));

			var info = Assert.IsType<GetLeaguesInfoResponseDTO>(data.value);
			Assert.Equal(2, info.totalPlayersAmount);
			var silver = Assert.IsType<LeagueInfoDTO>(info.leagues[1]);
			Assert.Equal(2, silver.id);
			Assert.Equal("Silver", silver.name);
			Assert.Equal(500000, silver.globalPrizePool);
		}

		[Fact]
		public void ClaimedBonusAnswerGivesTheNextBonusTime()
		{
			var communicator = Communicator(new lorvinor.events.EventDispatcher());
			var data = new Heard();
			communicator.onClaimBonusData.add(data);

			// Time comes through as the same string, with no conversion to a duration.
			communicator.onClaimBonusSuccessCb(Wire.Answer(200, @"{ ""ClaimBonusResult"": { ""Bonus"": 500, ""Time"": ""01:00:00"" } }"));

			var bonus = Assert.IsType<ClaimBonusResponseDTO>(data.value).result;
			Assert.Equal(500, bonus.bonusAmount);
			Assert.Equal("01:00:00", bonus.bonusTime);
		}

		// The server's league result (popup type 13) names the popup by the player's <status>.
		[Fact]
		public void LeagueEndMessageOpensThePopupItsStatusNames()
		{
			// The platform and game are disposed when the test ends, after the container that
			// refers to the game.
			using (var platform = new Tests.Engine.NullPlatform(Tests.Engine.GameTests.EmptyZip()))
			using (var game = new Tests.Scenes.SceneGame(platform))
			{
				var builder = new ContainerBuilder();
				// The module supplies the popup controllers; the game, a scene-less UIFactory and
				// a ControllerFactory over the container's scope are added by the test.
				builder.RegisterModule(new lorvinor.serverpopup.ServerPopupModule());
				builder.RegisterInstance<Evtero.Game>(game);
				builder.Register(c => new NoScenes()).As<sm.shared.UIFactory>();
				builder.Register(c => new sm.shared.ControllerFactory(c.Resolve<ILifetimeScope>()));
				using (var container = builder.Build())
				{
					var context = new ShownIn<lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult>();
					var popupData = new ServerPopupDTO(haxe.lang.EmptyObject.EMPTY);
					// The message is a run of tags; t 13 marks a league result, and status DEMOTED
					// picks the demoted popup. prevLeaguePosition stays the string "48", while the
					// ids are parsed into numbers.
					popupData.message = "<t>13</t><status>DEMOTED</status><leagueName>Bronze</leagueName><leagueId>1</leagueId>"
						+ "<prevLeagueName>Silver</prevLeagueName><prevLeagueId>2</prevLeagueId><prevLeaguePosition>48</prevLeaguePosition><roomUnlocked>false</roomUnlocked>";
					var leagueEnd = container.Resolve<sm.shared.ControllerFactory>()
						.createExNamed<lorvinor.controllers.popup.DynamicPopupController>(typeof(lorvinor.controllers.popup.DynamicPopupController), "LEAGUE_END_POPUP", null)
						.withContext(context).build();
					leagueEnd.setupData(popupData);
					leagueEnd.start();

					// The dynamic controller runs the chosen popup as its first child controller,
					// and that child holds the parsed data.
					var popup = Assert.IsType<lorvinor.controllers.popup.leagueend.LeagueEndDemotedPopupController>(leagueEnd._childControllers[0]);
					Assert.Equal("Silver", popup._data.prevLeagueName);
					Assert.Equal(2, popup._data.prevLeagueId);
					Assert.Equal("48", popup._data.prevLeaguePosition);
					Assert.Equal(1, popup._data.leagueId);

					// Closing the popup without a value gives the server popup a CLOSED result.
					context.Shown.setResult(new core.OperationResult<lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult>(default(haxe.lang.Null<lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult>)));
					Assert.Equal(lorvinor.serverpopup.ServerPopupResultType.CLOSED, ((lorvinor.serverpopup.ServerPopupResult)leagueEnd.get_result().get_result().value).type);
				}
			}
		}

		// The lobby shows its own error popup for a failed leagues-info request; an expired session
		// instead raises the app's reconnect popup, and the lobby hears nothing.
		[Fact]
		public void ExpiredSessionOnLeaguesInfoGoesToTheReconnectPopupOtherErrorsToTheLobby()
		{
			var events = new lorvinor.events.EventDispatcher();
			var communicator = Communicator(events);
			var error = new Heard();
			var reconnect = new Heard();
			communicator.onGetLeaguesInfoError.add(error);
			events.addListener("SERVER_RECCONECT_ERROR_OCCURED", reconnect);

			// A 401 goes only to the reconnect event, as a popup titled "Let's Play!", and the
			// error signal stays silent.
			communicator.onGetLeaguesInfoErrorCb(Wire.Answer(401, ""));
			Assert.Empty(error.values);
			Assert.Equal("Let's Play!", Assert.IsType<lorvinor.presenters.SystemPopupData>(reconnect.value).title);

			// A 500 with a body reaches the error signal as SERVER_ERROR carrying the HTTP status,
			// and the reconnect event is not raised a second time.
			communicator.onGetLeaguesInfoErrorCb(Wire.Answer(500, @"{ ""Code"": 3, ""Message"": ""busy"" }"));
			var failed = Assert.IsType<PFCommError>(error.value);
			Assert.Equal(PFCommErrorType.SERVER_ERROR, failed.type);
			Assert.Equal(500, failed.httpStatus);
			Assert.Single(reconnect.values);
		}
	}
}
