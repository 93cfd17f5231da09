/*
 * Tests pieces of the server popup code on their own: the play-now in-app action, the Facebook
 * cover answer, and the server popup controller's queue of level-up popups. Answers go straight
 * into communicator callbacks or the JSON parsers, so nothing is sent. The level-up test builds a
 * container with ServerPopupModule and a UI factory without a scene factory, so showing a popup
 * fails and its error path can be checked.
 */
using Autofac;
using Xunit;
using lorvinor.data.dto;
using lorvinor.serverpopup;
using lorvinor.serverpopup.inapp;
using lorvinor.servercommunication;

namespace Tests.Game
{
	public class ServerPopupTests
	{
		[Fact]
		public void PlayNowActionEndsWithPlayNow()
		{
			var action = new PlayNowInAppController();
			// The popup data must be set before initialize and start; start completes the result
			// at once.
			action.set_popupData(new ServerPopupDTO(haxe.lang.EmptyObject.EMPTY));
			action.initialize();
			action.start();

			Assert.True(action.get_result().get_isCompleted());
			Assert.Same(ServerPopupResultType.PLAY_NOW, action.get_result().get_result().value.type);
		}

		[Fact]
		public void FacebookCoverAnswerGivesTheCoverAddress()
		{
			var events = new lorvinor.events.EventDispatcher();
			// RequestManager gets null user and tracker; the callback below is called directly, so
			// no request is made.
			var communicator = new FacebookServerCommunicator(new RequestManager(events, null, null), null);
			var controller = new lorvinor.controllers.GetCoverFromFacebookController(communicator);
			// Binds the controller's onResponseSuccess to the cover signal by name, so the parsed
			// answer reaches it.
			communicator.onGetCoverData.add(new haxe.lang.Closure(controller, "onResponseSuccess", 0));

			communicator.onGetCoverSuccessCb(Answer(@"{ ""cover"": { ""id"": ""9"", ""source"": ""http://127.0.0.1/cover.jpg"" }, ""id"": ""42"" }"));

			Assert.Equal("http://127.0.0.1/cover.jpg", controller.get_result().get_result().value);
		}

		[Fact]
		public void PlayerWithoutCoverGivesNull()
		{
			var controller = new lorvinor.controllers.GetCoverFromFacebookController(null);
			// An answer without a cover key still completes the result, with null as its value.
			controller.onResponseSuccess(haxe.format.JsonParser.parse(@"{ ""id"": ""42"" }"));

			Assert.True(controller.get_result().get_isCompleted());
			Assert.Null(controller.get_result().get_result().value);
		}

		// A round answer carries the level-up popups ("Pa") the game table hands to the server
		// popup controller; the type in the message maps them to the LevelUpController.
		static PokerRoundInfoDTO RoundWithPopups(string popups) =>
			(PokerRoundInfoDTO)PFResponseParserBuilder.objectDataParser<object>(typeof(PokerRoundInfoDTO)).__hx_invoke1_o(0.0,
				@"{ ""Id"": 7, ""GameId"": 501, ""IsCurrentRound"": true, ""Actions"": [], ""Players"": [], ""Pa"": [" + popups + "] }");

		/// <summary>
		/// Seq orders the level-up popups; the level in Msg is placed inside the level tag.
		/// </summary>
		static string LevelUp(int seq, int level) =>
			@"{ ""Seq"": " + seq + @", ""Type"": 0, ""Pub"": 0, ""Msg"": ""<t>LEVEL_UP_POPUP</t><level>" + level + @"</level>"" }";

		[Fact]
		public void RoundsLevelUpPopupsKeepTheNewestAndAFailedOneFreesTheQueue()
		{
			using (var platform = new Tests.Engine.NullPlatform(Tests.Engine.GameTests.EmptyZip()))
			using (var game = new Tests.Scenes.SceneGame(platform))
			{
				var builder = new Autofac.ContainerBuilder();
				builder.RegisterModule(new ServerPopupModule());
				builder.RegisterInstance<Evtero.Game>(game);
				// No scenes here: the UI factory has no scene factory, so the popup view can't be made.
				builder.Register(c => new sm.shared.UIFactory(c.Resolve<Autofac.ILifetimeScope>(), null));
				builder.Register(c => new sm.shared.ControllerFactory(c.Resolve<Autofac.ILifetimeScope>()));
				using (var container = builder.Build())
				{
					var popups = new ServerPopupController(container.Resolve<sm.shared.ControllerFactory>(), null, new ServerPopupMapping());
					popups.initialize();
					popups.start();
					var error = new Received();
					popups.registerListener(ServerPopupResultType.ERROR, error);

					// Popups with Seq 4 and 7 arrive together; only the newest is queued and 7 is
					// remembered as the last sequence.
					popups.setLevelupPopups(RoundWithPopups(LevelUp(4, 5) + ", " + LevelUp(7, 6)).serverPopups);
					Assert.Equal(1, popups._levelupPopups.length);
					Assert.Equal(7, popups._levelupPopupSeq);

					// Making the popup's view fails here, so the ERROR result goes to the
					// listener, the current controller is cleared and the queue is emptied,
					// leaving it free for later popups.
					popups.showNextLevelupPopup();
					Assert.Equal(ServerPopupResultType.ERROR, Assert.IsType<ServerPopupResult>(error.value).type);
					Assert.Null(popups._currenLevelUpPopupController);
					Assert.Equal(0, popups._levelupPopups.length);

					// A level-up popup older than the one already handled is dropped.
					popups.setLevelupPopups(RoundWithPopups(LevelUp(5, 5)).serverPopups);
					// Seq 5 is below the remembered 7, so nothing is queued.
					Assert.Equal(0, popups._levelupPopups.length);
				}
			}
		}

		class Received : haxe.lang.Function
		{
			public object value;
			public Received() : base(1, 0) { }
			public override object __hx_invoke1_o(double f, object d) { value = d == haxe.lang.Runtime.undefined ? f : d; return null; }
		}

		/// <summary>
		/// A 200 response carrying the given JSON, the shape the success callbacks take.
		/// </summary>
		static PFResponseMessage Answer(string json)
		{
			var response = new PFResponseMessage();
			response.statusCode = 200;
			response.content = json;
			return response;
		}
	}
}
