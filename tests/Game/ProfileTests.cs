/*
 * Tests the player-profile flow through a small Autofac container that holds the two profile
 * controllers and a PlayerServerCommunicator sending through an object that answers with a given
 * status and body. One test checks that a successful answer fills the profile DTO and that exactly
 * one request, with the get-profile API method, went out. The other checks that a refused answer
 * completes the load without a profile popup controller, dispatches the unhandled-error event with
 * popup data and records an analytics event.
 */
using Autofac;
using Xunit;
using lorvinor.controllers;
using lorvinor.data.constants;
using lorvinor.data.providers;
using lorvinor.presenters;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;
using sm.shared;

namespace Tests.Game
{
	public class ProfileTests
	{
		/// <summary>
		/// A one-argument Haxe function that keeps the last value it was called with, so a test can
		/// listen on the event dispatcher and inspect what was dispatched.
		/// </summary>
		class Received : haxe.lang.Function
		{
			public object value;
			public Received() : base(1, 0) { }
			/// <summary>
			/// When Haxe passes a number, it comes in f with d set to undefined, so the value is
			/// then taken from f instead of d.
			/// </summary>
			public override object __hx_invoke1_o(double f, object d) { value = d == haxe.lang.Runtime.undefined ? f : d; return null; }
		}

		/// <summary>The controllers the profile popup is loaded with, from the controller factory.</summary>
		static ControllerFactory Factory(AnsweringRequests server, lorvinor.events.EventDispatcher events, Analytics analytics)
		{
			// Player 1001 is the signed-in user the request factory builds requests for; the
			// profile asked for is player 2002.
			var user = new UserDataProvider { userId = 1001 };
			var tracker = new lorvinor.controllers.analytics.CsAnalyticsTracker(analytics);
			var builder = new ContainerBuilder();
			builder.RegisterType(typeof(ControllerFactory)).AsSelf().InstancePerLifetimeScope();
			// ExternallyOwned keeps the container from disposing these controllers.
			builder.RegisterType(typeof(GetPlayerProfileController)).ExternallyOwned();
			builder.RegisterType(typeof(LoadAndShowProfilePopupController)).ExternallyOwned();
			// The communicator sends through the given server object, so that object's Body and
			// Status become the answer the controllers see.
			builder.RegisterInstance(new PlayerServerCommunicator(server, events, tracker, new PlayerRequestFactory(user, new AppDataProvider(), new CsUriProvider())));
			builder.RegisterInstance(user);
			builder.RegisterInstance(events);
			builder.RegisterInstance<SpinnerOverlayFactory>(new NoSpinners());
			builder.RegisterInstance<lorvinor.controllers.analytics.IAnalyticsTracker>(tracker);
			return builder.Build().Resolve<ControllerFactory>();
		}

		[Fact]
		public void PlayersProfileAnswerIsLoadedIntoItsDto()
		{
			var server = new AnsweringRequests { Body = @"{
				""Id"": 2002, ""DisplayName"": ""Ada"", ""FirstName"": ""Ada"", ""ImageUrl"": """", ""AvailableChips"": 9000, ""TotalChips"": 12000,
				""NumberOfGames"": 31, ""IsMyProfile"": false, ""Xp"": { ""Lr"": 4, ""Ln"": ""Shark"", ""Ll"": 400, ""Ep"": 120, ""Nlr"": 5 },
				""Pm"": [ { ""Icon"": """", ""Name"": ""Games"", ""Value"": ""31"" } ], ""Gi"": 77, ""Oi"": 1 }" };
			var profile = Factory(server, new lorvinor.events.EventDispatcher(), new Analytics())
				.createEx<GetPlayerProfileController>(typeof(GetPlayerProfileController), null).withContext(new NoViews()).build();
			// The player id must be set before start, which sends the request.
			profile.set_playerId(2002);

			profile.start();

			// The result is read right after start, so the answer has to complete the result
			// synchronously.
			var result = profile.get_result().get_result().value;
			Assert.Same(GetPlayerProfileResultType.Success, result.type);
			Assert.Equal("Ada", result.profile.DisplayName);
			Assert.Equal(12000, result.profile.TotalChips);
			Assert.Equal(31, result.profile.NumberOfGames);
			Assert.Equal(4, result.profile.LevelData.LevelRank);
			Assert.Equal(1, result.profile.PlayerStatisticList.length);
			Assert.Equal(77, result.profile.GameId);
			// Assert.Single also fails if more than one request was sent.
			Assert.Equal(PFWebConstants.API_GET_PLAYER_PROFILE, Assert.Single(server.Sent).apiMethod);
		}

		[Fact]
		public void ProfileTheServerRefusesEndsWithAnErrorPopupInsteadOfTheProfile()
		{
			var server = new AnsweringRequests { Status = 500, Body = @"{ ""Code"": 12, ""Message"": ""No such player"" }" };
			var events = new lorvinor.events.EventDispatcher();
			var analytics = new Analytics();
			var popup = new Received();
			// The listener must be added before start, because the error is dispatched during it.
			events.addListener("COMMON_UNHANDLED_ERROR_OCCURED", popup);
			var load = Factory(server, events, analytics)
				.createEx<LoadAndShowProfilePopupController>(typeof(LoadAndShowProfilePopupController), null).withContext(new NoViews()).build();
			load.setPlayerId(2002);

			load.start();

			Assert.True(load.get_result().get_isCompleted());
			// A null popup controller shows the profile popup was never made.
			Assert.Null(load._profilePopupController);
			Assert.IsType<SystemPopupData>(popup.value);
			Assert.Contains("Error_LoadProfile", analytics.Events);
		}
	}
}
