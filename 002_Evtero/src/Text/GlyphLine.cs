namespace Evtero.Text
{
	/// <summary>
	/// Count is the number of used entries; Glyphs may be longer when reused.
	/// </summary>
	public struct GlyphLine
	{
		public static readonly GlyphLine EmptyGlyphLine = new GlyphLine
		{
			Bounds = SizeF.Empty,
			Count = 0,
			Glyphs = System.Array.Empty<GlyphCharacter>(),
			SubGlyphs = new SubGlyph[0, 0],
		};

		public GlyphCharacter[] Glyphs;
		public SubGlyph[,] SubGlyphs;
		public int Count;
		public SizeF Bounds;
	}
}
