using System.Linq;
using Xunit;
using lorvinor.controllers;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.logic;
using lorvinor.servercommunication;
using lorvinor.servercommunication.uriprovider;

namespace Tests.Game
{
	/// <summary>The steps at the game table as the table's communicator sends them and reads the server's answers.</summary>
	public class GameTableActionsTests
	{
		// A round as the server sends it: the user (1001) and Ada (2002) at game 501, round 7.
		const string Round = @"{ ""Id"": 7, ""GameId"": 501, ""Version"": ""1"", ""IsCurrentRound"": true, ""RoundStatus"": 1, ""PlayerStatus"": 3,
			""BigBlind"": 20, ""BuyIn"": 200, ""Db"": 1000, ""Mxb"": 2000, ""Pot"": 30, ""PreferredSeat"": 0, ""Lpi"": 10000, ""Ctg"": [1],
			""OptionalActions"": { ""Actions"": [1, 2, 3], ""CurrentCallAmount"": 20, ""MinimumRaise"": 40, ""MaximumRaise"": 1000 },
			""Actions"": [ { ""Action"": 2, ""Amount"": 20, ""CyteDexerId"": 2002, ""RoundStatus"": 1, ""PlayerName"": ""Ada"" } ],
			""Players"": [ { ""CyteDexerId"": 1001, ""Seat"": 0, ""Stack"": 990, ""Status"": 1, ""HasCards"": true, ""Cards"": [2, 15], ""CurrentBet"": 10, ""Ct"": null },
			               { ""CyteDexerId"": 2002, ""Seat"": 1, ""Stack"": 980, ""Status"": 1, ""HasCards"": true, ""Cards"": [0, 0], ""CurrentBet"": 20, ""Ct"": ""Nice hand!"" } ],
			""Stb"": { ""Version"": 1, ""Competitors"": [] }, ""Hm"": { ""HandStrength"": 0 } }";

		static readonly UserDataProvider User = new UserDataProvider { userId = 1001 };

		static GameTableCacheableServerCommunicator Table(AnsweringRequests server, lorvinor.events.EventDispatcher events = null) =>
			new GameTableCacheableServerCommunicator(server, events ?? new lorvinor.events.EventDispatcher(), Wire.Tracker(), null,
				new GameTableRequestFactory(User, new AppDataProvider(), new CsUriProvider()));

		static object Field(PFRequestMessage request, string name)
		{
			object body = haxe.format.JsonParser.parse(haxe.lang.Runtime.toString(request.data));
			return haxe.lang.Runtime.getField(body, name, false);
		}

		// The lobby's buy-in: RegisterGameController (as RootController.loadGameTable builds it) registers the player
		// for an online game with the chosen buy-in and ends with the first round of the table it was seated at.
		[Fact]
		public void BuyInRegistersAnOnlineGameAndEndsWithTheTablesRound()
		{
			var server = new AnsweringRequests { Body = @"{ ""PokerRound"": " + Round + " }" };
			var register = new RegisterGameController(Table(server), User, new SessionDataProvider());
			register.minBuyIn = 1000;
			register.initialize();
			register.start();

			var request = Assert.Single(server.Sent);
			Assert.Equal("RegisterOnlineGame", request.apiMethod);
			Assert.Equal(1001, haxe.lang.Runtime.toDouble(Field(request, "userId")));
			Assert.Equal(1000, haxe.lang.Runtime.toDouble(Field(request, "buyIn")));
			var result = register.get_result().get_result().value;
			Assert.Same(RegisterGameResultType.Success, result.type);
			Assert.Equal(501, result.roundInfo.GameId);
			Assert.Equal(2, result.roundInfo.Players.length);
		}

		// A player's action goes with the round it belongs to; the server answers with the round it led to.
		[Fact]
		public void ActionIsSentForItsRoundAndItsAnswerIsTheNextRound()
		{
			var server = new AnsweringRequests { Body = @"{ ""MakeActionResult"": " + Round + " }" };
			var table = Table(server);
			var data = new Heard();
			table.onMakeActionData.add(data);

			table.makeAction(1001, 501, 7, 3, 40, 10000);

			var request = Assert.Single(server.Sent);
			Assert.Equal("MakeAction", request.apiMethod);
			Assert.Equal(new[] { 501.0, 7, 3, 40 }, new[] { "pokerGameId", "pokerRoundId", "actionId", "amount" }
				.Select(name => haxe.lang.Runtime.toDouble(Field(request, name))));
			var answer = Assert.IsType<MakeActionResponseDTO>(data.value);
			Assert.Equal(7, answer.pokerRound.Id);
			Assert.Equal(40, answer.pokerRound.OptionalActions.MinimumRaise);
		}

		// The table's chat: the texts the server offers, a chosen one sent for the round, and another player's line
		// in the next round.
		[Fact]
		public void ChatTextsAreReadAChosenOneIsSentAndAnotherPlayersLineArrivesWithTheRound()
		{
			var server = new AnsweringRequests { Body = @"[ { ""ScreenId"": 1, ""Groups"": [ { ""id"": 1, ""Texts"": [ { ""Key"": 1, ""Value"": ""Nice hand!"" }, { ""Key"": 2, ""Value"": ""Good luck!"" } ] } ] } ]" };
			var table = Table(server);
			var texts = new Heard();
			table.onGetChatTextsData.add(texts);

			table.getChatTexts(1001);
			var offered = new GameTableChatHelper((global::Array<object>)texts.value).getTextsFromScreen(1);
			Assert.Equal(new[] { "Nice hand!", "Good luck!" }, new[] { ((ChatTextDTO)offered[0]).text, ((ChatTextDTO)offered[1]).text });

			server.Body = "{}";
			table.sendChatMessage(1001, 501, 7, ((ChatTextDTO)offered[1]).id);
			var sent = server.Sent[1];
			Assert.Equal("SendChatMessage", sent.apiMethod);
			Assert.Equal(new[] { 1001.0, 501, 7, 2 }, new[] { "playerId", "gameId", "roundId", "chatTextId" }
				.Select(name => haxe.lang.Runtime.toDouble(Field(sent, name))));

			var round = (PokerRoundInfoDTO)PFResponseParserBuilder.objectDataParser<object>(typeof(PokerRoundInfoDTO)).__hx_invoke1_o(0.0, Round);
			Assert.Null(((PlayerInTableDTO)round.Players[0]).ChatText);
			Assert.Equal("Nice hand!", ((PlayerInTableDTO)round.Players[1]).ChatText);
		}

		// A rebuy at the table the player sits at: the server answers with the round, the player's new stack in it.
		[Fact]
		public void RebuyIsSentForTheTableAndItsRoundHoldsThePlayersNewStack()
		{
			var server = new AnsweringRequests { Body = @"{ ""PokerRound"": " + Round + " }" };
			var table = Table(server);
			var data = new Heard();
			table.onRegisterGameData.addOnce(data);

			table.registerGame(1001, 990, 501);

			var request = Assert.Single(server.Sent);
			Assert.Equal("RegisterGame", request.apiMethod);
			Assert.Equal(new[] { 990.0, 501 }, new[] { "buyIn", "pokerGameId" }.Select(name => haxe.lang.Runtime.toDouble(Field(request, name))));
			var round = Assert.IsType<RegisterGameResponseDTO>(data.value).pokerRound;
			Assert.Equal(990, new GameTableProcessor(1001, 5, null).getCurrentUserInfo(round.Players).Stack);
		}

		// Leaving the table tells the server which game the player leaves; its answer ends the table.
		[Fact]
		public void LeaveIsSentForTheGameAndItsAnswerEndsTheTable()
		{
			var server = new AnsweringRequests { Body = "true" };
			var table = Table(server);
			var left = new Heard();
			haxe.lang.Runtime.callField(table.onLeaveGameData, "add", 0, new global::Array<object>(new object[] { left }));

			table.leaveGame(1001, 501);

			var request = Assert.Single(server.Sent);
			Assert.Equal("LeaveGame", request.apiMethod);
			Assert.Equal(501, haxe.lang.Runtime.toDouble(Field(request, "pokerGameId")));
			Assert.Equal("true", left.value);
		}

		// The table as far as its steps need it without a scene: seated at round 7 of game 501, with the player's
		// chips, listening to the join and leave answers as its onStart does.
		static GameTableController SeatedTable(AnsweringRequests server, lorvinor.events.EventDispatcher events, double chips)
		{
			var balance = new sm.shared.common.model.Balance();
			balance.setRealBalance(chips);
			var communicator = Table(server, events);
			var table = new GameTableController(new NoScenes(), communicator, User, null, null, null, null, new NoSpinners(), balance,
				null, null, null, Wire.Tracker(), null, events, null);
			table.setViewContext(new NoViews());
			table._gameTableProcessor = new GameTableProcessor(1001, 5, null);
			table._gameTableProcessor.processRoundInfo((PokerRoundInfoDTO)PFResponseParserBuilder.objectDataParser<object>(typeof(PokerRoundInfoDTO)).__hx_invoke1_o(0.0, Round));
			communicator.onJoinGameError.add(new haxe.lang.Closure(table, "handleJoinGameError", 843136100));
			haxe.lang.Runtime.callField(communicator.onLeaveGameData, "add", 0, new global::Array<object>(new object[] { new haxe.lang.Closure(table, "handleLeaveGameResponse", 2144589666) }));
			communicator.onLeaveGameError.add(new haxe.lang.Closure(table, "handleLeaveGameError", 680180807));
			return table;
		}

		// The server refuses a buy-in the player's chips can't cover (code 2) and names no product to buy: the player
		// is told so.
		[Fact]
		public void BuyInRefusedForWantOfChipsTellsThePlayer()
		{
			var server = new AnsweringRequests { Status = 400, Body = @"{ ""Code"": 2, ""Message"": ""Not enough chips"", ""Extra"": """" }" };
			var events = new lorvinor.events.EventDispatcher();
			var told = new Heard();
			events.addListener("COMMON_UNHANDLED_ERROR_OCCURED", told);
			var table = SeatedTable(server, events, 5000);

			table.proceedJoinGame(2000);

			Assert.Equal("JoinGame", Assert.Single(server.Sent).apiMethod);
			Assert.Equal(2000, haxe.lang.Runtime.toDouble(Field(server.Sent[0], "buyIn")));
			Assert.Equal("NOT ENOUGH CHIPS", Assert.IsType<lorvinor.presenters.SystemPopupData>(told.value).title);
		}

		// Leaving a table the player sits at asks the server; a failed leave ends the table all the same.
		[Fact]
		public void FailedLeaveStillTakesThePlayerBackToTheLobby()
		{
			var server = new AnsweringRequests { Status = 500, Body = "" };
			var table = SeatedTable(server, new lorvinor.events.EventDispatcher(), 5000);

			table.onBackToLobbyClicked();

			Assert.Equal("LeaveGame", Assert.Single(server.Sent).apiMethod);
			Assert.Same(GameResultType.Leave, table.get_result().get_result().value.type);
		}

		// A game the player left open (the login's GameId): ContinueGameController asks for its current round.
		[Fact]
		public void ContinueGameAsksForTheCurrentRoundOfTheGameLeftOpen()
		{
			var server = new AnsweringRequests { Body = Round };
			var resume = new ContinueGameController(Table(server), User);
			resume.gameId = "501";
			resume.initialize();
			resume.start();

			var request = Assert.Single(server.Sent);
			Assert.Equal("GetCurrentPokerRound", request.apiMethod);
			Assert.Contains("pokerGameId=501", request.uri);
			var result = resume.get_result().get_result().value;
			Assert.Same(ContinueGameResultType.Success, result.type);
			Assert.Equal(7, result.roundInfo.Id);
		}
	}
}
