/*
 * Builds a ten-row league table inside a game running on a null platform with an empty archive. It
 * then checks which rows are visible, where the user's pinned row sits once it is scrolled out of
 * view, and which row or cell a point hits.
 */
using System.Linq;
using Evtero;
using Xunit;

namespace Tests.Views
{
	public class LeagueTableTests
	{
		static (momo.widgets.StickyTableNode table, lorvinor.models.LeaguePlayerModel you) LeagueTable(Evtero.Game game)
		{
			var players = new global::Array<object>();
			lorvinor.models.LeaguePlayerModel you = null;
			for (int i = 0; i < 10; i++)
			{
				// Player i gets value 100 - i and i + 1 in the next argument; the last argument is
				// true only for player 1, the row returned as you.
				var player = new lorvinor.models.LeaguePlayerModel(i, "p" + i, null, 100 - i, i + 1, 1, 0, new haxe.lang.Null<bool>(i == 1, true));
				if (i == 1) you = player;
				players.push(player);
			}
			var table = new momo.widgets.StickyTableNode(game, null);
			// A 200-high viewport with 50-high rows shows four rows (200 / 50), which the first
			// assertion checks as rows 0 to 3.
			table.ViewportSize = new Size(100, 200);
			table.set_defaultColumnWidth(100);
			table.set_defaultRowHeight(50);
			table.set_dataModel(new lorvinor.presenters.LeagueTableModel(players));
			return (table, you);
		}

		[Fact]
		public void UsersRowStaysPinnedAtTheTopAndTakesTheTouchWhenScrolledOut()
		{
			using (var platform = new Tests.Engine.NullPlatform(Tests.Engine.GameTests.EmptyZip()))
			using (var game = new TableGame(platform))
			{
				var (table, you) = LeagueTable(game);
				Assert.Equal(new[] { 0, 1, 2, 3 }, table.visibleIndexes().Select(v => v.Index.Row));

				table.addStickyItem(you, new haxe.lang.Null<Vector2D>(new Vector2D(0, 0), true), new haxe.lang.Null<Vector2D>(new Vector2D(0, 150), true));
				table.ContentOffset = new Vector2D(0, 300);
				var visible = table.visibleIndexes();
				Assert.Equal(new[] { 5, 6, 7, 8, 9, 1 }, visible.Select(v => v.Index.Row));
				// The pinned row is drawn at the content offset, 300, which is the top of the
				// viewport.
				Assert.Equal(300f, visible.Last().VisualRect.Y);
				Assert.True(you.sticked);

				// A tap at the top of the viewport lands on the pinned row, not on row 6 under it.
				Assert.Equal(1, table.indexInPoint(new Vector2D(10, 10)).Row);
				// A point at y 60 with offset 300 is content y 360, and 360 / 50 gives row 7.
				Assert.Equal(7, table.indexInPoint(new Vector2D(10, 60)).Row);
			}
		}

		[Fact]
		public void TouchOutsideTheRowsGivesNoCell()
		{
			using (var platform = new Tests.Engine.NullPlatform(Tests.Engine.GameTests.EmptyZip()))
			using (var game = new TableGame(platform))
			{
				var (table, _) = LeagueTable(game);
				// x 150 lies past the single 100-wide column; y 520 lies past ten 50-high rows
				// ending at 500, while 499 still falls in the last row.
				Assert.False(table.cellInPoint(new Vector2D(150, 10)).IsValid);
				Assert.False(table.cellInPoint(new Vector2D(10, 520)).IsValid);
				Assert.True(table.cellInPoint(new Vector2D(10, 499)).IsValid);
			}
		}

		class TableGame : Evtero.Game
		{
			public TableGame(Evtero.Platform.IPlatform platform) : base(platform) { }
			/// <summary>
			/// Nothing is set up, so the table built by LeagueTable is the only content.
			/// </summary>
			protected override void OnInitialize() { }
		}
	}
}
