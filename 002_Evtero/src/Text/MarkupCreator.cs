/*
 * Wraps measured tokens into lines, returning one list of token indices per line together with the
 * tokens. A single-glyph token with glyph id 13 forces a break. A token that would bring the line
 * width to bounds.Width starts a new line. After any break, leading space tokens are skipped, and
 * after a width break one following line-break token is also skipped.
 */
using System.Collections.Generic;

namespace Evtero.Text
{
	public class MarkupCreator : IMarkupCreator
	{
		public MarkupCreator()
		{ }
		public Markup CreateMarkup(
			GlyphLine[] tokens,
			Size bounds,
			int offset,
			int count)
		{
			var newBlockMap = new List<List<int>>(5);
			var newLineMap = new List<int>(10);

			var lineBounds = 0f;

			var i = offset;
			count += offset;
			while (i < count)
			{
				var lineToken = tokens[i];

				// line break: \r\n || \n
				if (lineToken.Count == 1
					&& lineToken.Glyphs[0].Glyph.Id == 13)
				{
					newLineMap = AddLine(newBlockMap, newLineMap);
					lineBounds = 0f;
					i = SkipSpaces(tokens, ++i);
				}
				// next line
				else if (lineBounds + lineToken.Bounds.Width >= bounds.Width)
				{
					// A token wider than the whole width gets a line of its own, so the loop
					// always moves forward.
					if (newLineMap.Count == 0)
					{
						newLineMap.Add(i);
						i++;
					}

					newLineMap = AddLine(newBlockMap, newLineMap);
					lineBounds = 0f;

					i = SkipSpaces(tokens, i);
					i = SkipReturnCaret(tokens, i);
				}
				else
				{
					newLineMap.Add(i);
					lineBounds += lineToken.Bounds.Width;
					i++;
				}
			}

			// Flushes the last line when the text does not end with a break.
			if (newLineMap.Count > 0)
				AddLine(newBlockMap, newLineMap);

			return new Markup
			{
				Map = newBlockMap,
				Tokens = tokens,
			};
		}

		private static List<int> AddLine(List<List<int>> linesIndices, List<int> lineIndices)
		{
			linesIndices.Add(lineIndices);
			return new List<int>();
		}
		private static int SkipSpaces(GlyphLine[] tokens, int tokenIdx)
		{
			while (tokenIdx < tokens.Length)
			{
				var token = tokens[tokenIdx];
				// Empty tokens are skipped like spaces (glyph id 32).
				if (token.Count == 0 || token.Glyphs[0].Glyph.Id == 32)
					tokenIdx++;
				else
					break;
			}
			return tokenIdx;
		}
		private static int SkipReturnCaret(GlyphLine[] tokens, int tokenIdx)
		{
			if (tokenIdx < tokens.Length)
			{
				var token = tokens[tokenIdx];
				if (token.Count > 0 && token.Glyphs[0].Glyph.Id == 13) // token == "\r\n" || token == "\n"
					return ++tokenIdx;
			}
			return tokenIdx;
		}
	}
}
