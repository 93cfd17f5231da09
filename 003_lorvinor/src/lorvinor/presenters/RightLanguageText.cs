namespace lorvinor.utils {
	/// <summary>
	/// A text in its logical (typed) order and in the order the left-to-right text renderer must
	/// draw it: every run of right-to-left letters (Hebrew, Arabic) is drawn reversed. While a
	/// ReverseArabicBehavior links it to an edit line, the line's text is the logical one.
	/// </summary>
	public class RightLanguageText : global::haxe.lang.HxObject {
		public RightLanguageText() {
			this._original = "";
		}
		
		
		public string _original;
		
		public global::Evtero.Utils.EditedLine _line;
		
		public virtual global::lorvinor.utils.RightLanguageText @set(string text) {
			this._original = ( (( text == null )) ? ("") : (text) );
			return this;
		}
		
		
		public virtual string toOriginalString() {
			if (( this._line != null )) {
				return this._line.Text;
			}
			
			return this._original;
		}
		
		
		public virtual string toString() {
			string text = this.toOriginalString();
			global::System.Text.StringBuilder result = new global::System.Text.StringBuilder();
			int i = 0;
			while (( i < text.Length )) {
				if ( ! (global::lorvinor.utils.RightLanguageText.isRightToLeft(text[i])) ) {
					result.Append(text[i]);
					i++;
					continue;
				}
				
				// A run takes the spaces between its letters, not those after its last letter.
				int end = i;
				int j = i;
				while (( ( j < text.Length ) && ( global::lorvinor.utils.RightLanguageText.isRightToLeft(text[j]) || ( text[j] == ' ' ) ) )) {
					if (global::lorvinor.utils.RightLanguageText.isRightToLeft(text[j])) {
						end = j;
					}
					
					j++;
				}
				
				for (int k = end; k >= i; k--) {
					result.Append(text[k]);
				}
				
				i = ( end + 1 );
			}
			
			return result.ToString();
		}
		
		
		public override string ToString() {
			return this.toString();
		}
		
		
		public static bool isRightToLeft(char c) {
			return ( ( ( c >= '\u0590' ) && ( c <= '\u08FF' ) ) || ( ( c >= '\uFB1D' ) && ( c <= '\uFDFF' ) ) || ( ( c >= '\uFE70' ) && ( c <= '\uFEFF' ) ) );
		}
		
		
	}
}
