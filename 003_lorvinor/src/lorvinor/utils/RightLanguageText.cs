using haxe.lang;
namespace lorvinor.utils {
	/// <summary>
	/// Text that may be in a right-to-left language (Hebrew, Arabic). The renderer lays glyphs
	/// left to right, so toString gives the text in the order it is to be drawn: the runs of
	/// right-to-left letters reversed and the runs swapped, left-to-right words and numbers kept
	/// as read. toOriginalString gives the text as it was set.
	/// </summary>
	public class RightLanguageText : global::haxe.lang.HxObject {
		public RightLanguageText() {
			this._original = "";
		}
		
		public string _original;
		
		public virtual global::lorvinor.utils.RightLanguageText @set(string text) {
			this._original = (text == null) ? "" : text;
			return this;
		}
		
		public virtual string toOriginalString() {
			return this._original;
		}
		
		public static bool isRightToLeft(char c) {
			return (c >= '\u0590' && c <= '\u08FF') || (c >= '\uFB1D' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
		}
		
		public virtual string toString() {
			string text = this._original;
			bool hasRightToLeft = false;
			foreach (char c in text) {
				if (global::lorvinor.utils.RightLanguageText.isRightToLeft(c)) {
					hasRightToLeft = true;
					break;
				}
				
			}
			
			if (!hasRightToLeft) {
				return text;
			}
			
			// Runs of left-to-right letters and digits stay as read; everything else (the
			// right-to-left letters, spaces and marks between them) is mirrored.
			global::System.Text.StringBuilder drawn = new global::System.Text.StringBuilder(text.Length);
			int i = text.Length - 1;
			while (i >= 0) {
				char c = text[i];
				if (char.IsLetterOrDigit(c) && !global::lorvinor.utils.RightLanguageText.isRightToLeft(c)) {
					int end = i;
					while (i >= 0 && !global::lorvinor.utils.RightLanguageText.isRightToLeft(text[i]) && (char.IsLetterOrDigit(text[i]) || text[i] == '.' || text[i] == ',')) {
						i--;
					}
					
					drawn.Append(text, i + 1, end - i);
				}
				else {
					drawn.Append(c);
					i--;
				}
				
			}
			
			return drawn.ToString();
		}
		
		public override string ToString() {
			return this.toString();
		}
	}
}
