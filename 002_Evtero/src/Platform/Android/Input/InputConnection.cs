/*
 * Keeps its own editable buffer for the game view. It reports text edits through TextChanged and
 * the Enter key through Done. Key events append or delete characters directly, and batch edits
 * from the input method are reported when the batch ends. OnEditingText drops reports whose text
 * equals the last one it sent, while SetText always reports.
 */
using System;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;

namespace Evtero.Platform.Android.Input
{
    public class InputConnection : BaseInputConnection
	{
        private readonly IEditable _editable;
        private string _oldEditedText;

		public InputConnection(AndroidView targetView) : base(targetView, true)
		{
			_editable = new SpannableStringBuilder();
		}

	    public sealed override IEditable Editable
	    {
	        get
	        {
	            return _editable;
	        }
	    }

        public event Action Done;

		public event Action<string> TextChanged;

        /// <summary>
        /// Clears and refills the buffer, then raises TextChanged directly. It does not update the
        /// last reported text, so the next edit is still compared with the text reported before
        /// this call.
        /// </summary>
        public void SetText(string text)
        {
            _editable.Clear();
            _editable.Append(text);
            // Places the cursor at the end of the new text.
            Selection.SetSelection(_editable, _editable.Length());
            if (TextChanged != null)
                TextChanged(text);
        }

        public override bool SendKeyEvent(KeyEvent e)
		{
			if (e.Action == KeyEventActions.Down)
			{
				// Any key that carries a Unicode character, other than Enter, is appended. Enter
				// is handled on key up instead.
				if (e.UnicodeChar != 0 && e.KeyCode != Keycode.Enter)
				{
					_editable.Append((char) e.UnicodeChar);
					OnEditingText(_editable.ToString());
				}
				else if (e.KeyCode == Keycode.Del)
				{
					// Removes only the last character. On an empty buffer nothing is removed, and
					// the unchanged text is then filtered out by OnEditingText.
					int l = _editable.Length();
					if (l > 0)
						_editable.Delete(l - 1, l);
					OnEditingText(_editable.ToString());
				}
			}
			if (e.Action == KeyEventActions.Up && e.KeyCode == Keycode.Enter)
			{
                if (Done != null)
                    Done();
			}
			// Every key event is reported as consumed, whether or not it changed the text.
			return true;
		}

		public override bool EndBatchEdit()
		{
            OnEditingText(Editable.ToString());
			return base.EndBatchEdit();
		}

		private void OnEditingText(string editedText)
		{
			if (_oldEditedText != editedText)
			{
				_oldEditedText = editedText;
				if (TextChanged != null)
					TextChanged(editedText);
			}
		}
    }
}
