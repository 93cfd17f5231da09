/*
 * These tests check how the lobby communicator parses the lobby answer. Each test calls the
 * success callback directly with a 200 answer and collects what the data and error signals
 * deliver. A readable answer must become a LobbyDTO with its player, rooms, tables, division and
 * league players. An unreadable body must go to the error signal as a parse error and also raise
 * the reconnect event.
 */
using Xunit;
using lorvinor.data.dto;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;

namespace Tests.Game
{
	public class LobbyCommunicatorTests
	{
		/// <summary>
		/// The short keys map onto named fields: Di becomes divisionInfo and Lp becomes
		/// leaguePlayers.
		/// </summary>
		const string LobbyAnswer = @"{
			""Player"": { ""Id"": 1001, ""DisplayName"": ""Guest"", ""Level"": ""1"", ""TotalChips"": 10000, ""AvailableChips"": 9000 },
			""Rooms"": [ { ""Id"": 1, ""Name"": ""Rookie"", ""Image"": ""1"", ""IsLocked"": false, ""Tables"": [
				{ ""Id"": 11, ""Name"": ""Rookie table"", ""MinimumBuyIn"": 200, ""MaximumBuyIn"": 2000, ""DeafultBuyIn"": 1000, ""BuyInValues"": [200, 1000, 2000], ""SmallBlind"": 10, ""BigBlind"": 20 } ] } ],
			""Pops"": [],
			""Di"": { ""DivisionNumber"": 3, ""SubLeagueId"": 7, ""DivisionEnd"": ""2030-01-01 12:00:00"" },
			""Lp"": [ { ""Id"": 2002, ""Name"": ""Ada"", ""Position"": 1, ""Winnings"": 1500 } ]
		}";

		[Fact]
		public void LobbyAnswerIsParsedIntoLobbyDto()
		{
			var communicator = NewCommunicator();
			var received = new Received();
			communicator.onGetLobbyData.add(received);

			communicator.onGetLobbySuccessCb(Answer(LobbyAnswer));

			var lobby = Assert.IsType<LobbyDTO>(received.value);
			Assert.Equal(1001, lobby.player.Id);
			Assert.Equal(9000, lobby.player.AvailableChips);
			var room = (LobbyRoomDTO)lobby.rooms[0];
			var table = (LobbyTableDTO)room.tables[0];
			Assert.Equal("Rookie", room.name);
			Assert.Equal(11, table.id);
			Assert.Equal(200, table.minimumBuyIn);
			Assert.Equal(20, table.bigBlind);
			// The buy-in values are compared as doubles in their server order: 200, 1000, 2000.
			Assert.Equal(new[] { 200.0, 1000.0, 2000.0 }, new[] { table.buyInValues[0], table.buyInValues[1], table.buyInValues[2] });
			Assert.Equal(3, lobby.divisionInfo.divisionNumber);
			Assert.Equal(1, lobby.leaguePlayers.length);
		}

		[Fact]
		public void UnreadableAnswerGoesToTheErrorSignal()
		{
			var events = new lorvinor.events.EventDispatcher();
			var communicator = NewCommunicator(events);
			var data = new Received();
			var error = new Received();
			var reconnect = new Received();
			communicator.onGetLobbyData.add(data);
			communicator.onGetLobbyError.add(error);
			events.addListener("SERVER_RECCONECT_ERROR_OCCURED", reconnect);

			// A 200 status with an HTML body fails to parse; the data signal gets nothing and the
			// error signal gets PARSE_ERROR.
			communicator.onGetLobbySuccessCb(Answer("<html>502 Bad Gateway</html>"));

			Assert.Null(data.value);
			Assert.Equal(PFCommErrorType.PARSE_ERROR, Assert.IsType<PFCommError>(error.value).type);
			// The same parse failure also raises the reconnect event with a system popup.
			Assert.IsType<lorvinor.presenters.SystemPopupData>(reconnect.value);
		}

		static LobbyServerCommunicator NewCommunicator(lorvinor.events.EventDispatcher events = null)
		{
			events = events ?? new lorvinor.events.EventDispatcher();
			var tracker = new lorvinor.controllers.analytics.CsAnalyticsTracker(new NoAnalytics());
			// No request factory is given, which is enough here because the tests only call the
			// callbacks.
			return new LobbyServerCommunicator(new RequestManager(events, null, tracker), events, tracker, null, null);
		}

		class NoAnalytics : VelvaDex.Haxe.Analytics.IAnalyticsService
		{
			public void TrackUserInteractionEvent(string eventName, System.Collections.Generic.Dictionary<string, string> attributes, long customerValueIncrease = 0) { }
			public void TrackUserInteractionEvent(string eventName) { }
			public void TrackPurchaseEvent(double cost, string currency) { }
			public void TrackPurchaseEvent(string eventName, double cost, string currency) { }
			public void TrackKeyPerformanceEvent(string eventName, int count) { }
		}

		/// <summary>
		/// Every answer here has status 200 and no request attached.
		/// </summary>
		static PFResponseMessage Answer(string json)
		{
			var response = new PFResponseMessage();
			response.statusCode = 200;
			response.content = json;
			return response;
		}

		class Received : haxe.lang.Function
		{
			public object value;
			public Received() : base(1, 0) { }
			/// <summary>
			/// Only the last delivered value is kept, and a numeric value arriving through f
			/// replaces an undefined d.
			/// </summary>
			public override object __hx_invoke1_o(double f, object d) { value = d == haxe.lang.Runtime.undefined ? f : d; return null; }
		}
	}
}
