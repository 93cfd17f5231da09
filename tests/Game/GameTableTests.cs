/*
 * These tests turn round answers into PokerRoundInfoDTO through the response parser, then feed
 * them to GameTableState and GameTableProcessor. Round builds a bare round with a chosen seat and
 * id and no actions or players. FlopAnswer builds a two-player round that has just reached the
 * flop. The tests check how answer fields map onto the state, how seats become positions, how an
 * uncalled bet is refunded into the pot, and how a round with no actions is rejected while keeping
 * what came before.
 */
using Xunit;
using lorvinor.data.dto;
using lorvinor.logic;
using lorvinor.models;
using lorvinor.servercommunication;

namespace Tests.Game
{
	public class GameTableTests
	{
		/// <summary>
		/// The seat and round id are spliced into the JSON; Ctg, Actions and Players stay empty or
		/// fixed.
		/// </summary>
		static PokerRoundInfoDTO Round(int seat, int roundId) =>
			(PokerRoundInfoDTO)PFResponseParserBuilder.objectDataParser<object>(typeof(PokerRoundInfoDTO)).__hx_invoke1_o(0.0,
				@"{ ""Id"": " + roundId + @", ""GameId"": 501, ""Version"": ""3"", ""IsCurrentRound"": true, ""RoundStatus"": 1, ""BigBlind"": 20,
				    ""BuyIn"": 200, ""Db"": 1000, ""Mxb"": 2000, ""Pot"": 30, ""PreferredSeat"": " + seat + @", ""Lpi"": 10000, ""Ctg"": [1, 2],
				    ""Actions"": [], ""Players"": [] }");

		[Fact]
		public void RoundInfoAnswerSetsTheTableStateAndTheUsersSeatChange()
		{
			var state = new GameTableState();

			// Each update copies the round's fields onto the state; the assertions below cover the
			// mapping BuyIn→minBuyIn, Db→defaultBuyIn, Mxb→maxBuyIn and
			// Lpi→getPokerRoundRequestTimeOut.
			state.update(Round(2, 7));
			Assert.Equal(501, state.gameId);
			Assert.Equal(7, state.roundId);
			Assert.Equal("3", state.version);
			Assert.Equal(10000, state.getPokerRoundRequestTimeOut);
			Assert.Equal(new[] { 200.0, 1000.0, 2000.0, 20.0 }, new[] { state.minBuyIn, state.defaultBuyIn, state.maxBuyIn, state.bigBlind });
			Assert.Equal(2, state.userSeat);
			// The first update, to seat 2, gives a diff of 3; the second, moving from seat 2 to
			// seat 4, gives 2.
			Assert.Equal(3, state.userSeatDiff);

			state.update(Round(4, 8));
			Assert.Equal(4, state.userSeat);
			Assert.Equal(2, state.userSeatDiff);
		}

		// The user (1001, seat 3) raised to 100 and the opponent (1002, seat 5) called 40 in the
		// betting status that the flop (status 2) has just closed; the server sends a zero pot.
		static PokerRoundInfoDTO FlopAnswer() =>
			(PokerRoundInfoDTO)PFResponseParserBuilder.objectDataParser<object>(typeof(PokerRoundInfoDTO)).__hx_invoke1_o(0.0,
				@"{ ""Id"": 7, ""GameId"": 501, ""Version"": ""3"", ""IsCurrentRound"": true, ""RoundStatus"": 2, ""PlayerStatus"": 1,
				    ""BigBlind"": 20, ""BuyIn"": 200, ""Db"": 1000, ""Mxb"": 2000, ""Pot"": 0, ""PreferredSeat"": 3, ""Lpi"": 10000,
				    ""CurrentPlayerTurn"": 1002, ""Td"": 15, ""Ctg"": [],
				    ""Actions"": [ { ""Action"": 2, ""Amount"": 40, ""CyteDexerId"": 1002, ""PlayerName"": ""Ada"", ""RoundStatus"": 1 },
				                   { ""Action"": 4, ""Amount"": 100, ""CyteDexerId"": 1001, ""PlayerName"": ""Guest"", ""RoundStatus"": 1 } ],
				    ""OptionalActions"": { ""Actions"": [1, 3] },
				    ""Players"": [ { ""CyteDexerId"": 1001, ""Seat"": 3, ""Status"": 1, ""Stack"": 900, ""HasCards"": true, ""CurrentBet"": 100 },
				                   { ""CyteDexerId"": 1002, ""Seat"": 5, ""Status"": 1, ""Stack"": 960, ""HasCards"": true, ""CurrentBet"": 40 } ] }");

		[Fact]
		public void RoundInfoAnswerIsProcessedIntoSeatsBetsRefundAndPot()
		{
			var round = FlopAnswer();
			// The processor is built for user 1001, the player seated at seat 3 in FlopAnswer.
			var processor = new GameTableProcessor(1001, 5, null);

			Assert.True(processor.processRoundInfo(round));

			Assert.True(processor.roundStatusChanged);
			// Positions count from the user's seat: the user at seat 3 is position 0, and the
			// opponent at seat 5, two seats on, is position 2.
			Assert.Equal(0, processor.getPlayerPosition(1001));
			Assert.Equal(2, processor.getPlayerPosition(1002));
			Assert.Equal(2, processor.playersJoinedTable.length);
			Assert.Equal(16, processor.userState);
			Assert.False(processor.isUsersTurn);
			// Td of 15 becomes 15000, a factor of 1000.
			Assert.Equal(15000, processor.timeLeft);
			// The user's raise of 100 was called for only 40, so the uncalled 60 goes back to the
			// user. That leaves a bet of 40 for each player, and the zero pot from the server
			// becomes 40 + 40 = 80. userBetAmount keeps the full 100.
			Assert.Equal(1001, processor.getMoneyBackPlayerId);
			Assert.Equal(40, processor.getPlayerBet(1001));
			Assert.Equal(80, round.Pot);
			Assert.Equal(100, processor.userBetAmount);
		}

		[Fact]
		public void BetsAskedForBeforeAnyValidRoundAreZero()
		{
			var processor = new GameTableProcessor(1001, 5, null);
			var round = FlopAnswer();
			// Without actions the very first round is invalid, and bets asked for then come back
			// as 0.
			round.Actions = null;

			processor.processRoundInfo(round);

			Assert.Equal(0, processor.getPlayerBet(1002));
		}

		[Fact]
		public void RoundInfoWithoutActionsIsInvalidAndKeepsThePlayers()
		{
			var processor = new GameTableProcessor(1001, 5, null);
			processor.processRoundInfo(FlopAnswer());
			var round = FlopAnswer();
			// A later round with a new id and no actions is rejected, yet the state takes round id
			// 8 and the positions from round 7 stay.
			round.Id = 8;
			round.Actions = null;

			Assert.False(processor.processRoundInfo(round));
			Assert.True(processor.invalidPokerRoundData);
			Assert.Equal(8, processor.gameTableState.roundId);
			Assert.Equal(2, processor.getPlayerPosition(1002));
		}
	}
}
