/*
 * Tests LeagueHelper.checkPlayerTrends on LeaguePlayerDTO lists built from id and place pairs,
 * reading the trends back as an int array. The helper keeps the previous places in the storage it
 * is given, so separate helpers that share one storage see each other's places. The last test
 * sends a settings answer through Haxe closures bound by name.
 */
using System.Collections.Generic;
using Xunit;
using lorvinor.data.dto.division;
using lorvinor.logic;
using lorvinor.controllers;
using lorvinor.data.providers;
using lorvinor.servercommunication;
using lorvinor.storage;

namespace Tests.Game
{
	// The lobby's league view: LobbyController.setupLeagueView has LeagueHelper.checkPlayerTrends
	// set the rise / fall arrows of the league players before the screen shows them.
	public class RootFlowTests
	{
		class MemoryStorage : IStorage
		{
			readonly Dictionary<string, object> values = new Dictionary<string, object>();
			public object get(string key, haxe.lang.Null<bool> userSpecific) => values.TryGetValue(key, out var v) ? v : null;
			public void save(string key, object value, haxe.lang.Null<bool> userSpecific) => values[key] = value;
		}

		/// <summary>
		/// The arguments come in pairs: Players(1, 1, 2, 2) is player 1 in place 1 and player 2 in
		/// place 2; an odd count would read past the end of the array.
		/// </summary>
		static global::Array<object> Players(params int[] idAndPlace)
		{
			var players = new global::Array<object>();
			for (int i = 0; i < idAndPlace.Length; i += 2)
				players.push(new LeaguePlayerDTO { id = idAndPlace[i], position = idAndPlace[i + 1] });
			return players;
		}

		static int[] Trends(global::Array<object> players)
		{
			var trends = new int[players.length];
			for (int i = 0; i < players.length; i++) trends[i] = ((LeaguePlayerDTO)players[i]).trend;
			return trends;
		}

		[Fact]
		public void PlayersWhoChangedPlaceGetRiseOrFallOnceTheDelayHasPassed()
		{
			var helper = new LeagueHelper(new MemoryStorage(), 0);
			var first = Players(1, 1, 2, 2, 3, 3);
			helper.checkPlayerTrends(first, 7);
			// With nothing saved for sub-league 7, every trend is 0.
			Assert.Equal(new[] { 0, 0, 0 }, Trends(first));

			var second = Players(3, 1, 1, 2, 2, 3, 4, 4);
			helper.checkPlayerTrends(second, 7);
			// Player 3 went from place 3 to 1, so 1; players 1 and 2 each fell one place, so -1;
			// player 4 is new, so 0.
			Assert.Equal(new[] { 1, -1, -1, 0 }, Trends(second));

			// Another sub-league starts without trends.
			var other = Players(1, 3, 2, 1);
			// The saved places belong to sub-league 7, so sub-league 8 gets no trends.
			helper.checkPlayerTrends(other, 8);
			Assert.Equal(new[] { 0, 0 }, Trends(other));
		}

		[Fact]
		public void WithinTheDelayTheSavedTrendsAndPlacesAreKept()
		{
			var storage = new MemoryStorage();
			// Two helpers over one storage: the second compares with the places the first saved,
			// so the state lives in storage.
			new LeagueHelper(storage, 0).checkPlayerTrends(Players(1, 2, 2, 1), 7);
			var climbed = Players(1, 1, 2, 2);
			new LeagueHelper(storage, 0).checkPlayerTrends(climbed, 7);
			Assert.Equal(new[] { 1, -1 }, Trends(climbed));

			var slow = new LeagueHelper(storage, 360);
			var back = Players(1, 2, 2, 1);
			slow.checkPlayerTrends(back, 7);
			// With a delay of 360 the places aren't compared again: back keeps 1 and -1 although
			// both players have returned to their old places.
			Assert.Equal(new[] { 1, -1 }, Trends(back));
		}

		// The login's settings step: the request listener calls the communicator's success callback
		// by name, and the communicator hands the parsed settings to PlayerSettingsController.
		[Fact]
		public void SettingsAnswerReachesTheSettingsControllerThroughTheNamedCallbacks()
		{
			var communicator = new PlayerServerCommunicator(null, null, null, null);
			var users = new UserDataProvider();
			var controller = new PlayerSettingsController(communicator, users);
			// The closure binds handleSettings by name, the way the request listener reaches its
			// callbacks.
			communicator.onGetPlayerSettingsData.add(new haxe.lang.Closure(controller, "handleSettings", 1596305384), default(haxe.lang.Null<int>));

			var answer = new PFResponseMessage { content = @"{""AdsFree"":true,""Notifications"":[]}" };
			// Calls the communicator's success callback by name with the answer, as the request
			// listener would.
			new haxe.lang.Closure(communicator, "onGetPlayerSettingsSuccessCb", 58541895).__hx_invoke1_o(0.0, answer);

			Assert.NotNull(users.userSettings);
		}
	}
}
