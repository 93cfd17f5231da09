using System;

namespace Evtero.Utils
{
    /// <summary>
    /// What an EditedLine shows: Text always its text; the other modes show the watermark while
    /// the text is empty.
    /// </summary>
    public enum EditedLineMode
    {
        Text,
        Watermark,
        SYMBOL,
        TtfMode
    }

    /// <summary>
    /// The text of a text node or entry field. Number sets the text through Format; MaxLength,
    /// when above zero, cuts the text. TextChanged tells of a new text, VisualTextChanged of a
    /// new text to show.
    /// </summary>
    public class EditedLine
    {
        string _text = string.Empty;
        string _format = "{0}";
        string _watermark;
        int _number;
        int _maxLength;
        EditedLineMode _mode;
        string _visualText = string.Empty;

        public event Action<string> TextChanged;
        public event Action<string> VisualTextChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                value = value ?? string.Empty;
                if (_maxLength > 0 && value.Length > _maxLength) value = value.Substring(0, _maxLength);
                if (_text == value) return;
                _text = value;
                if (TextChanged != null) TextChanged(_text);
                UpdateVisualText();
            }
        }

        public int Number
        {
            get { return _number; }
            set
            {
                _number = value;
                Text = string.Format(_format ?? "{0}", value);
            }
        }

        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public int MaxLength
        {
            get { return _maxLength; }
            set
            {
                _maxLength = value;
                Text = _text;
            }
        }

        public string Watermark
        {
            get { return _watermark; }
            set
            {
                _watermark = value;
                UpdateVisualText();
            }
        }

        public EditedLineMode Mode
        {
            get { return _mode; }
            set
            {
                _mode = value;
                UpdateVisualText();
            }
        }

        void UpdateVisualText()
        {
            var visual = _mode != EditedLineMode.Text && _text.Length == 0 ? _watermark ?? string.Empty : _text;
            if (visual == _visualText) return;
            _visualText = visual;
            if (VisualTextChanged != null) VisualTextChanged(visual);
        }
    }
}
