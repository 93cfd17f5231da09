/*
 * Drives TopPanelController's settings button with a SettingsPopupController from the container,
 * then closes the shown popup with a chosen string to see which of the panel's signals fire.
 * CloseSettingsWith is the shared path: it attaches counters to fbLoginFromSettings and
 * logoutClicked, opens the popup, starts it and completes the view context's task. After that the
 * panel must have no child controllers left.
 */
using Autofac;
using Xunit;
using lorvinor.controllers;
using lorvinor.controllers.popup;

namespace Tests.Game
{
	public class SettingsTests
	{
		/// <summary>The view context the settings popup shows in; the test closes it with the popup's result.</summary>
		class ViewContext : sydenor.common.ui.IViewContext
		{
			public readonly hxasync.TaskCompletionSource<core.OperationResult<string>> Shown = new hxasync.TaskCompletionSource<core.OperationResult<string>>((hxasync.cancellation.CancellationTokenSource)null);

			/// <summary>
			/// Every show returns the one shared task cast to the popup's result type, so it only
			/// fits popups whose result is a string.
			/// </summary>
			public hxasync.Task<core.OperationResult<T>> show<T>(sydenor.common.ui.Popup<T> popup, hxasync.cancellation.CancellationToken cancellationToken, sydenor.common.ui.IShowingBehavior showingBehavior)
				=> (hxasync.Task<core.OperationResult<T>>)(object)Shown.task;

			public Evtero.Scene.V3.ContainerNode get_view() => null;

			public void Dispose() { }
		}

		/// <summary>
		/// Counts calls of a zero-argument Haxe function, used as a signal listener.
		/// </summary>
		class Count : haxe.lang.Function
		{
			public int calls;
			public Count() : base(0, 0) { }
			public override object __hx_invoke0_o() { calls++; return null; }
		}

		/// <summary>The top panel's settings button opens the popup (whose scene can't load here) and it is shown; the test closes it with result.</summary>
		static (Count connect, Count logout) CloseSettingsWith(string result)
		{
			var builder = new ContainerBuilder();
			builder.RegisterType(typeof(sm.shared.ControllerFactory)).AsSelf().InstancePerLifetimeScope();
			// _popup is an uninitialized SettingsPopup, so the controller has a popup object
			// although none of its constructors ran.
			builder.Register(c => new SettingsPopupController(null, null, null, null) {
				_popup = (lorvinor.presenters.popup.settings.SettingsPopup)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(lorvinor.presenters.popup.settings.SettingsPopup))
			}).ExternallyOwned();
			var panel = new TopPanelController(null, null, null, builder.Build().Resolve<sm.shared.ControllerFactory>(), null);
			var context = new ViewContext();
			panel.setViewContext(context);
			var connect = new Count();
			var logout = new Count();
			panel.fbLoginFromSettings.add(connect, default(haxe.lang.Null<int>));
			panel.logoutClicked.add(logout, default(haxe.lang.Null<int>));

			panel.onSettingsClicked();
			// The settings popup is the panel's first child controller.
			var popup = (SettingsPopupController)panel._childControllers[0];
			popup.start();
			// The result is marked as present even when it is null, as a close without a choice
			// would give.
			context.Shown.setResult(new core.OperationResult<string>(new haxe.lang.Null<string>(result, true)));

			Assert.Equal(0, panel._childControllers.length);
			return (connect, logout);
		}

		[Fact]
		public void SettingsHeadersFacebookConnectReachesTheSignalTheLobbyListensTo()
		{
			// The value fbConnect fires only the connect signal and never the logout one.
			var (connect, logout) = CloseSettingsWith("fbConnect");
			Assert.Equal(1, connect.calls);
			Assert.Equal(0, logout.calls);
		}

		[Fact]
		public void SettingsClosedByItsCloseButtonNeitherConnectsNorLogsOut()
		{
			var (connect, logout) = CloseSettingsWith(null);
			Assert.Equal(0, connect.calls);
			Assert.Equal(0, logout.calls);
		}
	}
}
