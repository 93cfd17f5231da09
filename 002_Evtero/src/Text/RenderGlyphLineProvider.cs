/*
 * Caches a RenderGlyphLine built from the line provider's GlyphLine, rebuilding on render
 * parameter changes or on the provider's Changed event. Quad buffers start at DefaultLineCapacity
 * and grow to the line's glyph buffer length, not its Count.
 */
using Evtero.Graphics;

namespace Evtero.Text
{
	public class RenderGlyphLineProvider : BaseRenderGlyphProvider
	{
		private readonly GlyphLineProvider _glyphLineProvider;

		private RenderGlyphLine _renderGlyphLine;

		public RenderGlyphLineProvider(GlyphLineProvider glyphLineProvider)
		{
			_renderGlyphLine.RenderGlyphs = new RenderQuad[TextUtils.DefaultLineCapacity];
			_renderGlyphLine.RenderSubGlyphs = new RenderQuad[0, 0];

			_glyphLineProvider = glyphLineProvider;
			_glyphLineProvider.Changed += () => _dirtyFlags |= DirtyFlags.Params;
		}

		public RenderGlyphLine GetRenderGlyphLine()
		{
			if (_dirtyFlags != DirtyFlags.None)
			{
				var glyphLine = _glyphLineProvider.GetGlyphLine();
				// Grows only; a shorter line reuses the larger buffer.
				if (glyphLine.Glyphs.Length > _renderGlyphLine.RenderGlyphs.Length)
				{
					_renderGlyphLine.RenderGlyphs = new RenderQuad[glyphLine.Glyphs.Length];
				}
				// Sublayer quads are reallocated on a layer count or glyph capacity change and sized
				// to the current glyph capacity.
				if (glyphLine.SubGlyphs.GetLength(0) != _renderGlyphLine.RenderSubGlyphs.GetLength(0)
					|| _renderGlyphLine.RenderSubGlyphs.GetLength(1) != _renderGlyphLine.RenderGlyphs.Length)
				{
					// Each sub-quad row is as long as RenderGlyphs, so it covers every index the
					// converter writes.
					_renderGlyphLine.RenderSubGlyphs = new RenderQuad[glyphLine.SubGlyphs.GetLength(0), _renderGlyphLine.RenderGlyphs.Length];
				}
				var glyphMap = _glyphLineProvider.GlyphMap;
				// Without a glyph map the line is built with a null texture.
				TextUtils.GlyphLineToRenderGlyphLine(glyphMap != null ? glyphMap.Texture : null, ref glyphLine, ref _parameters, ref _renderGlyphLine);

				_dirtyFlags = DirtyFlags.None;
			}
			return _renderGlyphLine;
		}
	}
}
