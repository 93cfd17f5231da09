using Xunit;
using lorvinor.data.dto;
using lorvinor.models;
using lorvinor.servercommunication;

namespace Tests.Game
{
	public class GameTableTests
	{
		static PokerRoundInfoDTO Round(int seat, int roundId) =>
			(PokerRoundInfoDTO)PFResponseParserBuilder.objectDataParser<object>(typeof(PokerRoundInfoDTO)).__hx_invoke1_o(0.0,
				@"{ ""Id"": " + roundId + @", ""GameId"": 501, ""Version"": ""3"", ""IsCurrentRound"": true, ""RoundStatus"": 1, ""BigBlind"": 20,
				    ""BuyIn"": 200, ""Db"": 1000, ""Mxb"": 2000, ""Pot"": 30, ""PreferredSeat"": " + seat + @", ""Lpi"": 10000, ""Ctg"": [1, 2],
				    ""Actions"": [], ""Players"": [] }");

		[Fact]
		public void RoundInfoAnswerSetsTheTableStateAndTheUsersSeatChange()
		{
			var state = new GameTableState();

			state.update(Round(2, 7));
			Assert.Equal(501, state.gameId);
			Assert.Equal(7, state.roundId);
			Assert.Equal("3", state.version);
			Assert.Equal(10000, state.getPokerRoundRequestTimeOut);
			Assert.Equal(new[] { 200.0, 1000.0, 2000.0, 20.0 }, new[] { state.minBuyIn, state.defaultBuyIn, state.maxBuyIn, state.bigBlind });
			Assert.Equal(2, state.userSeat);
			Assert.Equal(3, state.userSeatDiff);

			state.update(Round(4, 8));
			Assert.Equal(4, state.userSeat);
			Assert.Equal(2, state.userSeatDiff);
		}
	}
}
