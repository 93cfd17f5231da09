/*
 * Checks that ViewContext.show puts a popup under its view and removes it when the popup closes or
 * the token is cancelled. The task completes with the close result, or as cancelled.
 */
using System.Linq;
using Evtero.Scene.V3;
using Xunit;

namespace Tests.GameLibs
{
	public class ViewContextTests
	{
		[Fact]
		public void PopupIsShownUntilItClosesWithItsResultOrTheTokenCancels()
		{
			using (var platform = new Tests.Engine.NullPlatform(Tests.Engine.GameTests.EmptyZip()))
			using (var game = new ViewGame(platform))
			{
				var view = new ContainerNode(game);
				var context = new sydenor.common.ui.viewcontext.ViewContext(view, "ViewContext");

				var popup = new sydenor.common.ui.Popup<string>(new ContainerNode(game), null);
				var shown = context.show<string>(popup, hxasync.cancellation.CancellationToken.none(), null);
				Assert.Contains(popup, view.Children);
				popup.doClose("yes");
				// doClose completes the shown task with "yes" and detaches the popup.
				Assert.Equal("yes", shown.getResult().get_result());
				Assert.DoesNotContain(popup, view.Children);

				var source = new hxasync.cancellation.CancellationTokenSource(null);
				var other = new sydenor.common.ui.Popup<string>(new ContainerNode(game), null);
				var cancelled = context.show<string>(other, source.get_token(), null);
				// Cancelling cancels the task and removes the popup, which leaves the view empty.
				source.cancel();
				Assert.True(cancelled.get_isCancelled());
				Assert.Empty(view.Children);
			}
		}

		class ViewGame : Evtero.Game
		{
			/// <summary>
			/// OnInitialize does nothing, so the game brings no scene of its own.
			/// </summary>
			public ViewGame(Evtero.Platform.IPlatform platform) : base(platform) { }
			protected override void OnInitialize() { }
		}
	}
}
