namespace lorvinor.ui.controls {
	/// <summary>
	/// Keeps a right-to-left text in step with what is typed into an edit field, so the text
	/// entered can be read back in the order it was typed.
	/// </summary>
	public class ReverseArabicBehavior : global::System.IDisposable {
		public ReverseArabicBehavior(global::lorvinor.utils.RightLanguageText text) {
			this._text = text;
		}
		
		public global::lorvinor.utils.RightLanguageText _text;
		
		public global::Evtero.Scene.V3.Widgets.TtfTextEditNode _node;
		
		public virtual void attachTo(global::Evtero.Scene.V3.Widgets.TtfTextEditNode node) {
			this._node = node;
			this._text.@set(node.EditedLine.Text);
			node.EditedLine.TextChanged += this.onTextChanged;
		}
		
		public virtual void onTextChanged(string text) {
			this._text.@set(text);
		}
		
		public virtual void Dispose() {
			if (this._node != null) {
				this._node.EditedLine.TextChanged -= this.onTextChanged;
				this._node = null;
			}
			
		}
	}
}
