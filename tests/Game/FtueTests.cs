/*
 * These tests drive the tutorial's popup controllers and its fixed game table without a scene. A
 * fake view context hands each controller a pending task, and the test then completes that task or
 * fails it by hand. Start sets a controller up in a fixed order: a blank popup object first, then
 * the context, then initialize and start. The table tests build the controller from a user and
 * tutorial progress data. They check which street play resumes at, the stacks rebuilt for the
 * river, and that the river bet removes the raise-bar listeners.
 */
using Xunit;
using lorvinor.controllers.ftue;
using lorvinor.controllers.popup.ftue;

namespace Tests.Game
{
	public class FtueTests
	{
		/// <summary>The view context the controller shows its popup in; the test decides how showing ends.</summary>
		class ViewContext : sydenor.common.ui.IViewContext
		{
			/// <summary>
			/// One completion source serves every show call, and its task is returned for any T
			/// through an object cast. The controllers shown here are Unit popups, which matches
			/// this source's type.
			/// </summary>
			public readonly hxasync.TaskCompletionSource<core.OperationResult<Unit>> Shown = new hxasync.TaskCompletionSource<core.OperationResult<Unit>>((hxasync.cancellation.CancellationTokenSource)null);
			/// <summary>
			/// Holds the showing behavior passed to the last show call; a non-null value tells a
			/// test that show was reached.
			/// </summary>
			public sydenor.common.ui.IShowingBehavior Behavior;

			public hxasync.Task<core.OperationResult<T>> show<T>(sydenor.common.ui.Popup<T> popup, hxasync.cancellation.CancellationToken cancellationToken, sydenor.common.ui.IShowingBehavior showingBehavior)
			{
				Behavior = showingBehavior;
				// The task comes back unfinished, so the controller's result stays pending until
				// the test calls setResult or trySetError on Shown.
				return (hxasync.Task<core.OperationResult<T>>)(object)Shown.task;
			}

			public Evtero.Scene.V3.ContainerNode get_view() => null;

			public void Dispose() { }
		}

		/// <summary>Started as FtueController starts it: with a view context, and a popup that needs no scene here.</summary>
		static void Start<P>(sm.shared.BasePopupController<Unit, P> controller, ViewContext context)
		{
			// GetUninitializedObject makes the popup without running any constructor, so no scene
			// or view is built and every field keeps its default.
			controller._popup = (P)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(P));
			// The context must be set before start, because starting shows the popup through it;
			// ClosedIntroLetsTheTutorialGoOn checks Behavior right after Start.
			controller.set_viewContext(context);
			controller.initialize();
			controller.start();
		}

		[Fact]
		public void ClosedIntroLetsTheTutorialGoOn()
		{
			var context = new ViewContext();
			var intro = new FtueIntroPopupController(null, null);
			Start(intro, context);
			// The result is still pending here because Shown's task has not finished yet.
			Assert.False(intro.get_result().get_isCompleted());
			Assert.NotNull(context.Behavior);

			// Closed without a value: the tutorial goes on all the same.
			context.Shown.setResult(new core.OperationResult<Unit>(default(haxe.lang.Null<Unit>)));

			// Completing Shown with an empty result completes the intro's result without a fault.
			Assert.True(intro.get_result().get_isCompleted());
			Assert.False(intro.get_result().get_isFaulted());
		}

		[Fact]
		public void OutroThatFailsToShowFailsTheController()
		{
			var context = new ViewContext();
			var outro = new FtueFixedOutroPopupController(null, null);
			Start(outro, context);

			// The error string passes unchanged into the controller's faulted result, as the
			// assertion below it checks.
			context.Shown.trySetError("no scene");

			Assert.True(outro.get_result().get_isFaulted());
			Assert.Equal("no scene", outro.get_result().get_error());
		}
	
		/// <summary>
		/// The user starts with 2000 and both bots with 3000; progress picks the street play
		/// resumes at, and bet is the saved turn raise.
		/// </summary>
		static FtueFixedGameTableController Table(double progress, double bet)
		{
			var user = new lorvinor.data.providers.UserDataProvider();
			user.userId = 7;
			var table = new FtueFixedGameTableController(null, null, null, user, null, null);
			table.set_ftueData(new lorvinor.serverpopup.FtueData { progress = progress, bet = bet, userStartingBalance = 2000, tBot1Id = 1, tBot1StartBalance = 3000, tBot2Id = 2, tBot2StartBalance = 3000, tBot2FlopBet = 100 });
			return table;
		}

		[Fact]
		public void TutorialLeftAtStepFortyGoesOnAtTheRiver()
		{
			// Progress 40 with a saved bet of 300 skips the pre-flop start and resumes at the
			// river.
			FtueFixedGameTableController table = Table(40, 300);

			Assert.False(table.startFromPreFlop());
			Assert.True(table.startFromRiver());
			// The seats come back in the order user, bot 1, bot 2, which the casts below rely on.
			global::Array<object> seats = table.createRiverPlayers();
			var you = (lorvinor.data.dto.PlayerInTableDTO)seats[0];
			var bot1 = (lorvinor.data.dto.PlayerInTableDTO)seats[1];
			var bot2 = (lorvinor.data.dto.PlayerInTableDTO)seats[2];
			// Blinds 200, the flop call 100 and the saved turn raise 300 are gone.
			Assert.Equal(1400, you.Stack);
			// Bot 1 takes no cards into the river.
			Assert.False(bot1.HasCards);
			// Bot 2 ends 600 below its 3000 start, the same 600 the user loses from 2000: 200 +
			// 100 + 300.
			Assert.Equal(2400, bot2.Stack);
		}

		/// <summary>Counts the calls of the river raise bar listeners.</summary>
		class CountingTable : FtueFixedGameTableController
		{
			/// <summary>
			/// Every call of either listener adds one, so any value above zero means a listener was
			/// still hooked.
			/// </summary>
			public int Heard;
			public CountingTable() : base(null, null, null, new lorvinor.data.providers.UserDataProvider(), null, null) { }
			public override void onRiverRaiseBarAppear() { Heard++; }
			public override void onRaiseBarFtueEnded() { Heard++; }
		}

		[Fact]
		public void RiverBetUnhooksTheRiverRaiseBarHint()
		{
			var table = new CountingTable();
			// The scene is made without its constructor, and only the signal the river step
			// touches is filled in.
			var scene = (lorvinor.presenters.GameTable)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(lorvinor.presenters.GameTable));
			scene.raiseBarShowed = momo.signals._Signal0.Signal0_Impl_._new();
			var hint = (lorvinor.presenters.ftue.FtueRaiseBarExtension)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(lorvinor.presenters.ftue.FtueRaiseBarExtension));
			hint.ftueHandEnded = momo.signals._Signal0.Signal0_Impl_._new();
			table._gameScene = scene;
			table._raiseBarExtension = hint;
			// Both listeners are hooked by hand before the river step runs, so the test can check
			// afterwards that neither of them is reached.
			scene.raiseBarShowed.@add(new haxe.lang.Closure(table, "onRiverRaiseBarAppear", 1438841993));
			hint.ftueHandEnded.@add(new haxe.lang.Closure(table, "onRaiseBarFtueEnded", 2141382550));
			// The river closure writes the chosen bet back through this one-element array.
			double[] betAmount = new double[1];

			// Running the closure with 400 records the bet and should unhook both listeners.
			new FtueFixedGameTableController_proceedRiver_749__Fun(betAmount, 400, table).Delegate();

			Assert.Equal(400, betAmount[0]);
			scene.raiseBarShowed.emit();
			hint.ftueHandEnded.emit();
			// Emitting both signals after the bet reaches neither override, so Heard stays 0.
			Assert.Equal(0, table.Heard);
		}
	}
}
