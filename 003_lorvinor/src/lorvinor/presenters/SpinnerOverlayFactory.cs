/*
 * Lazily builds one SpinnerOverlay and reuses it, creating a new one once the previous one has
 * been disposed.
 */
using Autofac;
using Evtero;
using Evtero.MVC;
using lorvinor.presenters.popup;
namespace lorvinor.presenters {
	public class SpinnerOverlayFactory : System.IDisposable {
		
		public SpinnerOverlayFactory(global::Evtero.Game game, sm.shared.UIFactory uiFactory, sydenor.common.screen.ScreenController screenController) {
			this._game = game;
			this._uiFactory = uiFactory;
			this._screenController = screenController;
		}
		
		
		public virtual lorvinor.presenters.SpinnerOverlay get_spinner() {
			// A disposed overlay is replaced rather than reused. DrawOrder -1 is set only on newly
			// created instances.
			if ((this._spinner == null || ( ( ( global::Evtero.Components.GameComponent )this._spinner ).IsDisposed ))) {
				this._spinner = new lorvinor.presenters.SpinnerOverlay(this._game, this._uiFactory, this._screenController);
				( ( global::Evtero.Components.GameComponent )this._spinner ).DrawOrder = -1;
			}
			// Every request makes the spinner visible again, even if it was hidden before.
			this._spinner.set_showSpinner(true);
			return this._spinner;
		}
		
		
		public virtual void Dispose() {
			// An overlay still attached to a parent is left for that parent; only a live, detached
			// overlay is disposed here.
			if ((((this._spinner != null) && !( ( ( global::Evtero.Components.GameComponent )this._spinner ).IsDisposed )) && (( ( ( global::Evtero.Scene.V3.AbstractNode )this._spinner ).Parent == null )))) {
				( ( global::Evtero.Components.GameComponent )this._spinner ).Dispose();
			}
		}
		
		
		public global::Evtero.Game _game;
		
		public sm.shared.UIFactory _uiFactory;
		
		public sydenor.common.screen.ScreenController _screenController;
		
		public lorvinor.presenters.SpinnerOverlay _spinner;
		
	}
}
