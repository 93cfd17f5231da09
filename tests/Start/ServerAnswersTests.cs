using Xunit;
using lorvinor.servercommunication;

namespace Tests.Start
{
	public class ServerAnswersTests
	{
		class Received : haxe.lang.Function
		{
			public object value;
			public Received() : base(1, 0) { }
			public override object __hx_invoke1_o(double f, object d) { value = d == haxe.lang.Runtime.undefined ? f : d; return null; }
		}

		// The server sends the prize pool as a bare JSON number; a whole one reads as an integer, and the lobby's
		// signal carries a Float.
		[Fact]
		public void WholePrizePoolReachesTheLobbyAsANumber()
		{
			var events = new lorvinor.events.EventDispatcher();
			var tracker = new lorvinor.controllers.analytics.CsAnalyticsTracker(null);
			var communicator = new LobbyServerCommunicator(new RequestManager(events, null, tracker), events, tracker, null, null);
			var received = new Received();
			communicator.onGetPrizePoolData.add(received);

			communicator.onGetPrizePoolSuccessCb(new PFResponseMessage { statusCode = 200, content = "100000" });

			Assert.Equal(100000.0, received.value);
		}
	}
}
