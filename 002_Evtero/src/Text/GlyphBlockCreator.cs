/*
 * Flattens wrapped markup into a glyph block. For each mapped line in the range, it concatenates
 * the glyphs and sub-glyphs of that line's tokens into one GlyphLine. The block takes the width of
 * its widest line and the sum of all line heights.
 */
namespace Evtero.Text
{
	public class GlyphBlockCreator : IGlyphBlockCreator
	{
		public GlyphBlockCreator()
		{ }
		public GlyphBlock CreateGlyphBlock(Markup markup, int offset, int count)
		{
			var tokens = markup.Tokens;
			var map = markup.Map;

			// Empty lines get the first token's height, or 0 when there are no tokens at all.
			var defaultLineHeight = tokens.Length > 0 ? tokens[0].Bounds.Height : 0;
			// Sized to the whole map, so lines outside offset..offset+count stay default, with
			// null arrays.
			var newLineGlyphsLines = new GlyphLine[map.Count];

			var blockBounds = SizeF.Empty;

			// Turns count into an exclusive end index.
			count += offset;
			for (var i = offset; i < count; i++)
			{
				var mapLine = map[i];

				// Only layers present in every token of the line are kept; tokens with 2 and 0
				// layers give 0. An empty line sets 0 explicitly, because int.MaxValue would
				// otherwise size the array.
				var minUsedTokenSubLayers = int.MaxValue;
				var totalCount = 0;
				var lineBounds = SizeF.Empty;

				if (mapLine.Count == 0)
				{
					minUsedTokenSubLayers = 0;
					lineBounds.Height = defaultLineHeight;
				}
				for (var j = 0; j < mapLine.Count; j++)
				{
					var mapToken = mapLine[j];
					var lineToken = tokens[mapToken];

					totalCount += lineToken.Count;

					var tokenSubGlyphsLayer = lineToken.SubGlyphs.GetLength(0);
					if (tokenSubGlyphsLayer < minUsedTokenSubLayers)
						minUsedTokenSubLayers = tokenSubGlyphsLayer;

					lineBounds.Width += lineToken.Bounds.Width;
					// The line takes the height of its last token, not the tallest.
					lineBounds.Height = lineToken.Bounds.Height;
				}

				var glyphsLine = new GlyphLine
				{
					Bounds = lineBounds,
					Count = totalCount,
					Glyphs = new GlyphCharacter[totalCount],
					SubGlyphs = new SubGlyph[minUsedTokenSubLayers, totalCount],
				};

				if (lineBounds.Width > blockBounds.Width)
					blockBounds.Width = lineBounds.Width;
				blockBounds.Height += lineBounds.Height;

				var glyphsLineIndex = 0;
				for (var j = 0; j < mapLine.Count; j++)
				{
					var mapToken = mapLine[j];
					var token = tokens[mapToken];
					var tokenGlyphs = token.Glyphs;
					for (var k = 0; k < token.Count; k++)
						glyphsLine.Glyphs[glyphsLineIndex++] = tokenGlyphs[k];
				}

				for (var k = 0; k < minUsedTokenSubLayers; k++)
				{
					var glyphsLineSubIndex = 0;
					for (var j = 0; j < mapLine.Count; j++)
					{
						var mapToken = mapLine[j];
						var token = tokens[mapToken];
						var tokenSubGlyphs = token.SubGlyphs;
						for (var l = 0; l < token.Count; l++)
							glyphsLine.SubGlyphs[k, glyphsLineSubIndex++] = tokenSubGlyphs[k, l];
					}
				}

				newLineGlyphsLines[i] = glyphsLine;
			}

			return new GlyphBlock
			{
				Bounds = blockBounds,
				GlyphsLines = newLineGlyphsLines,
			};
		}
	}
}
