namespace lorvinor.ui.controls {
	/// <summary>
	/// Hides the soft keyboard when its Done key is pressed while the attached field is edited.
	/// </summary>
	public class HideInputBehavior : global::haxe.lang.HxObject, global::System.IDisposable {
		public HideInputBehavior(global::Evtero.Input.ISoftInput softInput) {
			this._softInput = softInput;
		}
		
		
		public global::Evtero.Input.ISoftInput _softInput;
		
		public global::Evtero.Scene.V3.Widgets.AbstractTextEditNode _field;
		
		public virtual void attachTo(global::Evtero.Scene.V3.Widgets.AbstractTextEditNode field) {
			this.Dispose();
			this._field = field;
			if (( this._softInput != null )) {
				this._softInput.Done += this.onDone;
			}
			
		}
		
		
		public virtual void onDone() {
			this._softInput.Hide();
		}
		
		
		public virtual void Dispose() {
			if (( ( this._field != null ) && ( this._softInput != null ) )) {
				this._softInput.Done -= this.onDone;
			}
			
			this._field = null;
		}
		
		
	}
	
	
	/// <summary>
	/// Links a RightLanguageText to a text field, so that it reads the field's typed (logical)
	/// text and draws it in the renderer's order.
	/// </summary>
	public class ReverseArabicBehavior : global::haxe.lang.HxObject, global::System.IDisposable {
		public ReverseArabicBehavior(global::lorvinor.utils.RightLanguageText text) {
			this._text = text;
		}
		
		
		public global::lorvinor.utils.RightLanguageText _text;
		
		public virtual void attachTo(global::Evtero.Scene.V3.Widgets.AbstractTextEditNode field) {
			this._text._line = field.EditedLine;
		}
		
		
		public virtual void Dispose() {
			if (( this._text._line != null )) {
				this._text.@set(this._text._line.Text);
				this._text._line = null;
			}
			
		}
		
		
	}
}
