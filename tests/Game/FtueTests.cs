using Xunit;
using lorvinor.controllers.popup.ftue;

namespace Tests.Game
{
	public class FtueTests
	{
		/// <summary>The view context the controller shows its popup in; the test decides how showing ends.</summary>
		class ViewContext : sydenor.common.ui.IViewContext
		{
			public readonly hxasync.TaskCompletionSource<core.OperationResult<Unit>> Shown = new hxasync.TaskCompletionSource<core.OperationResult<Unit>>((hxasync.cancellation.CancellationTokenSource)null);
			public sydenor.common.ui.IShowingBehavior Behavior;

			public hxasync.Task<core.OperationResult<T>> show<T>(sydenor.common.ui.Popup<T> popup, hxasync.cancellation.CancellationToken cancellationToken, sydenor.common.ui.IShowingBehavior showingBehavior)
			{
				Behavior = showingBehavior;
				return (hxasync.Task<core.OperationResult<T>>)(object)Shown.task;
			}

			public Evtero.Scene.V3.ContainerNode get_view() => null;

			public void Dispose() { }
		}

		/// <summary>Started as FtueController starts it: with a view context, and a popup that needs no scene here.</summary>
		static void Start<P>(sm.shared.BasePopupController<Unit, P> controller, ViewContext context)
		{
			controller._popup = (P)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(P));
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
			Assert.False(intro.get_result().get_isCompleted());
			Assert.NotNull(context.Behavior);

			// Closed without a value: the tutorial goes on all the same.
			context.Shown.setResult(new core.OperationResult<Unit>(default(haxe.lang.Null<Unit>)));

			Assert.True(intro.get_result().get_isCompleted());
			Assert.False(intro.get_result().get_isFaulted());
		}

		[Fact]
		public void OutroThatFailsToShowFailsTheController()
		{
			var context = new ViewContext();
			var outro = new FtueFixedOutroPopupController(null, null);
			Start(outro, context);

			context.Shown.trySetError("no scene");

			Assert.True(outro.get_result().get_isFaulted());
			Assert.Equal("no scene", outro.get_result().get_error());
		}
	}
}
