/*
 * Checks that GetTargetListController keeps requesting the target list while the player's points
 * in the answer equal the points it started with. Each answer's version is passed into the next
 * request, and the controller gives up after three answers. Requests never leave the process: the
 * communicator only records them, and each test feeds answers by calling the success callback
 * itself.
 */
using System.Collections.Generic;
using Xunit;
using lorvinor.controllers;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;

namespace Tests.Game
{
	// After a won hand the game table asks GetTargetListController for the division's target list
	// until the server's list shows the player's new league points.
	public class TargetListTests
	{
		/// <summary>The game table communicator as the program builds it; the requests it sends are kept here instead of going out.</summary>
		class Communicator : GameTableServerCommunicator
		{
			public readonly List<PFRequestMessage> sent = new List<PFRequestMessage>();

			public Communicator(lorvinor.events.EventDispatcher events, UserDataProvider user)
				: base(new RequestManager(events, user, Wire.Tracker()), events, Wire.Tracker(), null,
					new GameTableRequestFactory(user, new AppDataProvider(), new CsUriProvider()))
			{
			}

			/// <summary>
			/// Records the request and calls neither callback, so nothing is answered until a test
			/// calls onGetTargetListSuccessCb.
			/// </summary>
			public override void processRequest(PFRequestMessage request, haxe.lang.Function onSuccess, haxe.lang.Function onError) => sent.Add(request);
		}

		/// <summary>
		/// The entry with Id 1001 carries userPoints as its Winnings; the other competitor's values
		/// are fixed.
		/// </summary>
		static string Competitors(int version, int userPoints) =>
			@"{ ""Version"": " + version + @", ""Competitors"": [
				{ ""Id"": 1001, ""Name"": ""Guest"", ""Image"": """", ""Position"": 2, ""Winnings"": " + userPoints + @", ""InDivisionStatus"": 0 },
				{ ""Id"": 2002, ""Name"": ""Ada"", ""Image"": """", ""Position"": 1, ""Winnings"": 1500, ""InDivisionStatus"": 0 } ] }";

		static (GetTargetListController, Communicator) Start(double version, double userPoints)
		{
			var user = new UserDataProvider();
			// Same id as the competitor whose Winnings the tests vary.
			user.userId = 1001;
			var communicator = new Communicator(new lorvinor.events.EventDispatcher(), user);
			var controller = new GetTargetListController(communicator, user);
			controller.setVersion(version);
			controller.setCurrentUserPoints(userPoints);
			controller.initialize();
			// start sends the first request right away, with the version given here.
			controller.start();
			return (controller, communicator);
		}

		[Fact]
		public void StaleListIsAskedForAgainUntilThePlayersPointsChange()
		{
			var (controller, communicator) = Start(4, 300);
			Assert.Single(communicator.sent);
			Assert.Equal("GetTargetList", communicator.sent[0].apiMethod);
			Assert.Contains("version=4", communicator.sent[0].uri);

			// Winnings are still 300, equal to the starting points, so the list is stale: the
			// result stays open and a second request goes out with version 5 taken from this
			// answer.
			communicator.onGetTargetListSuccessCb(Wire.Answer(200, Competitors(5, 300)));
			Assert.False(controller.get_result().get_isCompleted());
			Assert.Equal(2, communicator.sent.Count);
			Assert.Contains("version=5", communicator.sent[1].uri);

			// 450 differs from 300, so the controller completes with this list and sends nothing
			// more.
			communicator.onGetTargetListSuccessCb(Wire.Answer(200, Competitors(6, 450)));
			var list = controller.get_result().get_result().value;
			Assert.Equal(6, list.version);
			Assert.Equal(450, ((TargetCompetitorDTO)list.competitors[0]).winningPoints);
			Assert.Equal(2, communicator.sent.Count);
		}

		[Fact]
		public void ListStillStaleAfterThreeTriesGivesNoList()
		{
			var (controller, communicator) = Start(4, 300);
			// Trace: the request from Start is answered with version 5, which sends request 2; its
			// answer (version 6) sends request 3; the third answer (version 7) ends the tries with
			// a null list.
			for (int i = 0; i < 3; i++)
				communicator.onGetTargetListSuccessCb(Wire.Answer(200, Competitors(5 + i, 300)));

			Assert.Equal(3, communicator.sent.Count);
			Assert.True(controller.get_result().get_isCompleted());
			Assert.Null(controller.get_result().get_result().value);
		}
	}
}
