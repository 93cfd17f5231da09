/*
 * Builds a full-screen loading overlay: a fade layer holding a spinner centred in the game
 * coordinate system. The constructor builds the spinner through UIFactory, keeps the fade layer
 * hidden, and nests the spinner inside the fade layer inside this node. addTo attaches the overlay
 * to a parent and starts a fade animator. Its start callback reveals the layer and its progress
 * callback sets the fade level. removeFrom only detaches.
 */
using Evtero;
using Evtero.Components;
using Evtero.Scene.V3;
using evtero.ext.scene;
using evtero.ext.utils;
using momo;
using lorvinor.presenters.popup;
namespace lorvinor.presenters {
	public class SpinnerOverlay : global::Evtero.Scene.V3.ControlNode {
		
		public SpinnerOverlay(global::Evtero.Game game, sm.shared.UIFactory uiFactory, sydenor.common.screen.ScreenController screenController) : base(game, 0) {
			this._spinner = uiFactory.createAndInitialize<lorvinor.presenters.SpinnerView>(typeof(lorvinor.presenters.SpinnerView));
			this._overlay = new evtero.ext.scene.FadeSceneObject(game, 0);
			global::Evtero.Components.GameComponent _this = ((global::Evtero.Components.GameComponent) (this._overlay) );
			// The layer stays hidden until onShowAnimStarted runs.
			_this.Visible = false;
			{
				global::Evtero.Rectangle _this1 = screenController.get_gameCoordinateSystem();
				// Finds the centre of the coordinate rectangle. For example, Left 0, Width 1280,
				// Top 0 and Height 720 give (640, 360).
				double _g = _this1.Left + (( _this1.Width / 2.0 ));
				double _g1 = _this1.Top + (( _this1.Height / 2.0 ));
				global::Evtero.Models.TransformModel _this2 = this._spinner.TransformModel;
				global::Evtero.Vector2D arg0 = new global::Evtero.Vector2D(((float) (_g) ), ((float) (_g1) ));
				_this2.Position = arg0;
			}
			{
				global::Evtero.Scene.V3.ContainerNode _this3 = ((global::Evtero.Scene.V3.ContainerNode) (this._overlay) );
				global::Evtero.Scene.V3.ContainerNode _this4 = ((global::Evtero.Scene.V3.ContainerNode) (_this3) );
				global::Evtero.Scene.V3.AbstractNode arg01 = this._spinner;
				_this4.AddChild(((global::Evtero.Scene.V3.AbstractNode) (arg01) ));
			}
			{
				global::Evtero.Scene.V3.ContainerNode _this5 = ((global::Evtero.Scene.V3.ContainerNode) (this) );
				global::Evtero.Scene.V3.ContainerNode arg02 = ( ( global::Evtero.Scene.V3.ContainerNode )this._overlay );
				_this5.AddChild(((global::Evtero.Scene.V3.AbstractNode) (arg02) ));
			}
		}
		
		
		/// <summary>
		/// Toggles only the spinner and leaves the fade layer as it is; returns the value passed
		/// in.
		/// </summary>
		public virtual bool set_showSpinner(bool show) {
			global::Evtero.Components.GameComponent _this = ((global::Evtero.Components.GameComponent) (this._spinner) );
			_this.Visible = show;
			return show;
		}
		
		
		public virtual void addTo(global::Evtero.Scene.V3.ContainerNode parent) {
			parent.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this) ));
			global::Evtero.IFramePulse _g = null;
			{
				global::Evtero.Scene.V3.ControlNode _this = ((global::Evtero.Scene.V3.ControlNode) (this._overlay) );
				_g = _this.FramePulse;
			}
			// Runs on the overlay's frame pulse and refers to the handlers by name and hash, so
			// onFadeValueChanged and onShowAnimStarted must keep these names. Each call creates a
			// new animator and replaces the reference to the previous one.
			this._showAnimator = new momo.ext.ReversibleProgressAnimator(_g, 0, new global::haxe.lang.Closure(this, "onFadeValueChanged", 1453035614), new global::haxe.lang.Closure(this, "onShowAnimStarted", 1262385876), null);
			// Animates the fade from 0 toward 0.75, with 300 as the duration argument.
			this._showAnimator.animate(0.75, 300);
		}
		
		
		public virtual void removeFrom(global::Evtero.Scene.V3.ContainerNode parent) {
			// Detaches this node without touching the animator or the fade value.
			parent.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this) ), default(global::Evtero.Components.ComponentRemoveMode));
		}
		
		
		public virtual void onShowAnimStarted() {
			global::Evtero.Components.GameComponent _this = ((global::Evtero.Components.GameComponent) (this._overlay) );
			_this.Visible = true;
		}
		
		
		public virtual void onFadeValueChanged(double value) {
			this._overlay.set_fade(value);
		}
		
		
		public lorvinor.presenters.SpinnerView _spinner;
		
		public evtero.ext.scene.FadeSceneObject _overlay;
		
		public momo.ext.ReversibleProgressAnimator _showAnimator;
		
	}
}
