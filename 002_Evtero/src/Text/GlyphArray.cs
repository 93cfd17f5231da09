/*
 * Pairs a glyph buffer and per-layer sub-glyph grid with Count, the number of slots actually
 * filled.
 */
namespace Evtero.Text
{
	public struct GlyphArray
	{
		public static readonly GlyphArray EmptyGlyphArray = new GlyphArray
		{
			Count = 0,
			Glyphs = System.Array.Empty<Glyph>(),
			SubGlyphs = new SubGlyph[0, 0],
		};

		public Glyph[] Glyphs;
		public SubGlyph[,] SubGlyphs;
		public int Count;
	}
}
