/*
 * Turns the block provider's glyph block into a cached RenderGlyphBlock. It rebuilds when its own
 * render parameters change or when the block provider raises Changed, which sets the Params flag.
 */
namespace Evtero.Text
{
	public class RenderGlyphBlockProvider : BaseRenderGlyphProvider
	{
		private readonly GlyphBlockProvider _glyphBlockProvider;

		private RenderGlyphBlock _renderGlyphBlock;

		public RenderGlyphBlockProvider(GlyphBlockProvider glyphBlockProvider)
		{
			_glyphBlockProvider = glyphBlockProvider;
			_glyphBlockProvider.Changed += () => _dirtyFlags |= DirtyFlags.Params;
		}

		public RenderGlyphBlock GetRenderGlyphBlock()
		{
			if (_dirtyFlags != DirtyFlags.None)
			{
				var glyphBlock = _glyphBlockProvider.GetGlyphBlock();
				var glyphMap = _glyphBlockProvider.GlyphMap;
				_renderGlyphBlock = TextUtils.GlyphBlockToRenderGlyphBlock(glyphMap != null ? glyphMap.Texture : null, ref glyphBlock, ref _parameters);
				_dirtyFlags = DirtyFlags.None;
			}
			return _renderGlyphBlock;
		}
	}
}
