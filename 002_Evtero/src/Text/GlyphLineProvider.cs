/*
 * Converts the provider's text into one cached GlyphLine, reusing buffers between calls. When the
 * text outgrows them, the buffers are reallocated at twice the text length. Glyph lookup reruns
 * only on the Glyphs flag; any dirty flag remeasures.
 */
using Evtero.Utils;

namespace Evtero.Text
{
	public class GlyphLineProvider : BaseGlyphProvider
	{
		private GlyphArray _glyphs;

		private GlyphLine _glyphLine;

		public GlyphLineProvider()
		{
			_glyphs.Glyphs = new Glyph[TextUtils.DefaultLineCapacity];
			_glyphs.SubGlyphs = new SubGlyph[0, 0];

			// Kept the same length as the glyph buffer so GlyphsToGlyphLine can write every index
			// up to Count.
			_glyphLine.Glyphs = new GlyphCharacter[_glyphs.Glyphs.Length];
			_glyphLine.SubGlyphs = new SubGlyph[0, 0];
		}

		public GlyphLine GetGlyphLine()
		{
			if (_dirtyFlags != DirtyFlags.None)
			{
				if ((_dirtyFlags & DirtyFlags.Glyphs) != 0)
				{
					if (_glyphs.Glyphs.Length < _text.SafeLength())
					{
						// A 25-character text with capacity 10 reallocates to 50, leaving room to
						// grow.
						_glyphs.Glyphs = new Glyph[_text.SafeLength() * 2];
						_glyphLine.Glyphs = new GlyphCharacter[_glyphs.Glyphs.Length];
					}
					var subLayers = _glyphMap != null ? _glyphMap.SubLayersCount : 0;
					// Sublayer arrays are reallocated when the layer count or glyph capacity changes,
					// sized to the glyph capacity.
					if (_glyphs.SubGlyphs.GetLength(0) != subLayers || _glyphs.SubGlyphs.GetLength(1) != _glyphs.Glyphs.Length)
					{
						_glyphs.SubGlyphs = new SubGlyph[subLayers, _glyphs.Glyphs.Length];
						_glyphLine.SubGlyphs = new SubGlyph[subLayers, _glyphs.Glyphs.Length];
					}
					// The glyph map sets Count; the buffers may be longer than the text.
					TextUtils.StringToGlyphArray(_text, _glyphMap, ref _glyphs);
				}

				TextUtils.GlyphsToGlyphLine(_glyphMap, ref _glyphs, ref _parameters, ref _glyphLine);

				_dirtyFlags = DirtyFlags.None;
			}
			return _glyphLine;
		}
	}
}
