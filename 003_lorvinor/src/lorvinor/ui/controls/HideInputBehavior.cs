namespace lorvinor.ui.controls {
	/// <summary>
	/// Closes the on-screen keyboard of an edit field when the player presses its done key.
	/// </summary>
	public class HideInputBehavior : global::System.IDisposable {
		public HideInputBehavior(global::Evtero.Input.ISoftInput softInput) {
			this._softInput = softInput;
		}
		
		public global::Evtero.Input.ISoftInput _softInput;
		
		public global::Evtero.Scene.V3.Widgets.TtfTextEditNode _node;
		
		public virtual void attachTo(global::Evtero.Scene.V3.Widgets.TtfTextEditNode node) {
			this._node = node;
			this._softInput.Done += this.onDone;
		}
		
		public virtual void onDone() {
			if (this._softInput.IsShown) {
				this._softInput.Hide();
			}
			
		}
		
		public virtual void Dispose() {
			if (this._node != null) {
				this._softInput.Done -= this.onDone;
				this._node = null;
			}
			
		}
	}
}
