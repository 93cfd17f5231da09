/*
 * Base holder for the inputs to a glyph line: the text, the glyph map, and the spacing, kerning
 * and advance settings. Each setter changes state only when the value differs, then marks glyph or
 * parameter data dirty and raises Changed. The glyph map's own Changed event is forwarded in the
 * same way, and the subscription moves when the map is replaced. The dirty flags start as All, so
 * everything counts as changed at first; nothing here clears them.
 */
using System;

namespace Evtero.Text
{
	/// <summary>
	/// Базовый провайдер последовательности глифов.
	/// </summary>
	public class BaseGlyphProvider
	{
		internal string _text;
		internal AbstractGlyphMap _glyphMap;
		internal GlyphLineParameters _parameters;
		
		/// <summary>
		/// Glyphs is set for text or glyph map changes; Params is set for spacing and flag changes.
		/// </summary>
		[Flags]
		internal enum DirtyFlags
		{
			None = 0,
			Glyphs = 1,
			Params = 2,
			All = Glyphs | Params,
		}
		
		internal DirtyFlags _dirtyFlags;
		
		protected BaseGlyphProvider()
		{
			// By default advance is on and kerning is off.
			_parameters.Apply = GlyphLineParameters.Flags.Advance;
			_dirtyFlags = DirtyFlags.All;
		}
		
		/// <summary>
		/// Событие вызываемое при изменении обработчика отображения.
		/// </summary>
		public event Action Changed;
		
		public AbstractGlyphMap GlyphMap
		{
			get { return _glyphMap; }
			set
			{
				if (_glyphMap != value)
				{
					// Unsubscribes from the old map before subscribing to the new one, so only the
					// current map can report changes here.
					if (_glyphMap != null) _glyphMap.Changed -= OnGlyphsChanged;
					_glyphMap = value;
					if (_glyphMap != null) _glyphMap.Changed += OnGlyphsChanged;
					OnGlyphsChanged();
				}
			}
		}
		
		public string Text
		{
			get { return _text; }
			set
			{
				// String.Equals treats two nulls as equal, so setting null again raises nothing.
				if (!String.Equals(_text, value))
				{
					_text = value;
					OnGlyphsChanged();
				}
			}
		}
		
		public float LineSpacing
		{
			get { return _parameters.LineSpacing; }
			set
			{
				if (_parameters.LineSpacing != value)
				{
					_parameters.LineSpacing = value;
					OnParamsChanged();
				}
			}
		}

		public float LetterSpacing
		{
			get { return _parameters.LetterSpacing; }
			set
			{
				if (_parameters.LetterSpacing != value)
				{
					_parameters.LetterSpacing = value;
					OnParamsChanged();
				}
			}
		}
		
		public bool UseKerning
		{
			get { return (_parameters.Apply & GlyphLineParameters.Flags.Kerning) != 0; }
			set
			{
				// Compares with the current flag, so assigning the same value again does not raise
				// Changed.
				if (UseKerning != value)
				{
					if (value)
					{
						_parameters.Apply |= GlyphLineParameters.Flags.Kerning;
					}
					else
					{
						_parameters.Apply &= ~GlyphLineParameters.Flags.Kerning;
					}
					OnParamsChanged();
				}
			}
		}
		
		public bool UseAdvance
		{
			get { return (_parameters.Apply & GlyphLineParameters.Flags.Advance) != 0; }
			set
			{
				if (UseAdvance != value)
				{
					if (value)
					{
						_parameters.Apply |= GlyphLineParameters.Flags.Advance;
					}
					else
					{
						_parameters.Apply &= ~GlyphLineParameters.Flags.Advance;
					}
					OnParamsChanged();
				}
			}
		}

		protected void OnGlyphsChanged()
		{
			_dirtyFlags |= DirtyFlags.Glyphs;
			if (Changed != null) Changed();
		}
		
		protected void OnParamsChanged()
		{
			_dirtyFlags |= DirtyFlags.Params;
			if (Changed != null) Changed();
		}
	}
}
