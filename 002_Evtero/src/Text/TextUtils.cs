/*
 * A static pipeline from strings to drawable quads. StringToGlyphArray looks glyphs up in a glyph
 * map, and GlyphsToGlyphLine measures advances and bounds. GlyphLineToRenderGlyphLine and
 * GlyphBlockToRenderGlyphBlock then work out stretch scale, alignment offset and clipping, and
 * emit quads through CreateRenderGlyphs. The ref methods write into caller-owned buffers, which
 * must already be large enough for Count. StringToRenderGlyphLine is a one-shot shortcut that
 * ignores layout parameters.
 */
using System;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Text
{
	public static class TextUtils
	{
		/// <summary>
		/// Starting capacity for the providers' line buffers; it is a mutable static.
		/// </summary>
		public static int DefaultLineCapacity = 10;

		public static void StringToGlyphArray(string text, AbstractGlyphMap glyphMap, ref GlyphArray outGlyphArray)
		{
			// Without a glyph map, Count stays 0 and the buffers are left as they are.
			outGlyphArray.Count = 0;
			if (glyphMap != null)
			{
				glyphMap.WarmUp(text);
				// The count returned by the glyph map becomes Count; slots past it are not
				// touched.
				outGlyphArray.Count = glyphMap.GetGlyphs(text, outGlyphArray.Glyphs, outGlyphArray.SubGlyphs);
			}
		}
		public static void GlyphsToGlyphLine(AbstractGlyphMap glyphMap, ref GlyphArray glyphArray, ref GlyphLineParameters parameters, ref GlyphLine outGlyphLine)
		{
			outGlyphLine.Count = 0;
			if (glyphMap != null)
			{
				var width = 0f;

				var prevGlyphId = 0;
				var glyphsCount = glyphArray.Count;
				for (var glyphIdx = 0; glyphIdx < glyphsCount; glyphIdx++)
				{
					var advance = 0f;
					// A missing glyph is measured as EmptyGlyph, so the line still has an entry at
					// every index.
					var glyph = glyphArray.Glyphs[glyphIdx] ?? Glyph.EmptyGlyph;
					if (parameters.Apply.HasFlag(GlyphLineParameters.Flags.Advance))
					{
						advance += glyph.Width;
					}
					if (parameters.Apply.HasFlag(GlyphLineParameters.Flags.Kerning))
					{
						// Kerning pairs the previous glyph with the current one; the first glyph
						// pairs with id 0.
						advance += glyphMap.GetKerningValue(prevGlyphId, glyph.Id);
					}
					prevGlyphId = glyph.Id;

					// Letter spacing is added after every glyph, including the last: 3 glyphs of
					// width 8 with spacing 1 give advances of 9 and a width of 27.
					advance += parameters.LetterSpacing;

					width += advance;

					outGlyphLine.Glyphs[glyphIdx] = new GlyphCharacter { Glyph = glyph, Advance = advance };
				}

				var subGlyphsCount = glyphArray.SubGlyphs.GetLength(0);
				var subGlyphsExistingCount = outGlyphLine.SubGlyphs.GetLength(0);
				// Copies only the layers both grids have room for.
				var subGlyphsLength = subGlyphsCount > subGlyphsExistingCount
					? subGlyphsExistingCount
					: subGlyphsCount;

				for (var i = 0; i < subGlyphsLength; i++)
				{
					for (var j = 0; j < glyphsCount; j++)
					{
						outGlyphLine.SubGlyphs[i, j] = glyphArray.SubGlyphs[i, j] ?? SubGlyph.EmptySubGlyph;
					}
				}

				outGlyphLine.Count = glyphsCount;
				// Width is the sum of advances; height is the map's line height plus LineSpacing.
				outGlyphLine.Bounds = new SizeF(width, glyphMap.LineHeight + parameters.LineSpacing);
			}
		}
		public static void GlyphLineToRenderGlyphLine(
			Texture2D texture,
			ref GlyphLine glyphLine,
			ref RenderGlyphLineParameters parameters,
			ref RenderGlyphLine outRenderGlyphLine)
		{
			var glyphCharacters = glyphLine.Glyphs;

			var bounds = glyphLine.Bounds;
			var size = new SizeF(parameters.Size);

			var scale = Stretch.CalculateScale(
				parameters.StretchMode,
				parameters.StretchDirection,
				size,
				bounds);

			// Expresses the target size in unscaled glyph units: width 200 with scale 2 becomes
			// 100, rounded.
			size.Width = MathHelper.Round(size.Width / scale.X);
			size.Height = MathHelper.Round(size.Height / scale.Y);

			var offset = Alignment.CalculateOffset(
				parameters.HAlignment,
				parameters.VAlignment,
				size,
				bounds);

			var renderGlyphsCount = glyphLine.Count;
			// Any clip flag, including Vertical alone, cuts the line horizontally.
			if (parameters.Clip != RenderGlyphLineParameters.ClipFlags.None)
			{
				// A negative offset is clamped so clipped text starts at the left edge.
				if (offset.X < 0f)
				{
					offset.X = 0f;
				}

				renderGlyphsCount = 0;

				var totalWidth = offset.X;
				for (; renderGlyphsCount < glyphLine.Count; renderGlyphsCount++)
				{
					var advance = glyphCharacters[renderGlyphsCount].Advance;

					totalWidth += advance;
					// A glyph whose advance reaches the width is dropped: size 20, offset 0 and
					// advances of 8 give 8, 16, then 24, so 2 glyphs are kept.
					if (totalWidth >= size.Width)
						break;
				}
			}

			CreateRenderGlyphs(glyphCharacters, offset, renderGlyphsCount, outRenderGlyphLine.RenderGlyphs);
			CreateRenderGlyphs(glyphCharacters, glyphLine.SubGlyphs, offset, renderGlyphsCount, outRenderGlyphLine.RenderSubGlyphs);

			outRenderGlyphLine.Count = renderGlyphsCount;
			outRenderGlyphLine.Texture = texture;
			outRenderGlyphLine.Scale = scale;
			// Bounds stay in unscaled units; Scale is applied by whatever draws the line.
			outRenderGlyphLine.Bounds = glyphLine.Bounds;
		}

		public static RenderGlyphBlock GlyphBlockToRenderGlyphBlock(
			Texture2D texture,
			ref GlyphBlock glyphBlock,
			ref RenderGlyphLineParameters parameters)
		{
			var bounds = glyphBlock.Bounds;
			var size = new SizeF(parameters.Size);

			var scale = Stretch.CalculateScale(
				parameters.StretchMode,
				parameters.StretchDirection,
				size,
				bounds);

			size.Width = MathHelper.Round(size.Width / scale.X);
			size.Height = MathHelper.Round(size.Height / scale.Y);

			// The vertical offset is set once for the whole block; Top leaves it at 0. The
			// horizontal offset is set per line below.
			var offset = Vector2D.Zero;
			switch (parameters.VAlignment)
			{
				case VAlignment.Center:
					offset.Y = (size.Height - bounds.Height) * 0.5f;
					break;

				case VAlignment.Bottom:
					offset.Y = size.Height - bounds.Height;
					break;
			}

			var glyphBlockLines = glyphBlock.GlyphsLines;
			var lineCount = glyphBlockLines.Length;

			// Only the Vertical flag limits the number of lines; the Horizontal flag is checked
			// separately for each line.
			if ((parameters.Clip & RenderGlyphLineParameters.ClipFlags.Vertical) != 0)
			{
				if (offset.Y < 0f)
				{
					offset.Y = 0f;
				}

				lineCount = 0;

				var totalHeight = 0f;
				for (; lineCount < glyphBlockLines.Length; lineCount++)
				{
					totalHeight += glyphBlockLines[lineCount].Bounds.Height + glyphBlock.VerticalJustify;
					// Each line counts its height plus VerticalJustify, and the line that reaches
					// the size is dropped.
					if (totalHeight >= size.Height)
						break;
				}
			}

			var renderGlyphBlockLines = new RenderGlyphBlockLine[lineCount];
			for (var i = 0; i < lineCount; i++)
			{
				// Center and Right recompute X for each line; Left leaves it at 0.
				switch (parameters.HAlignment)
				{
					case HAlignment.Center:
						offset.X = (size.Width - glyphBlockLines[i].Bounds.Width) * 0.5f;
						break;

					case HAlignment.Right:
						offset.X = size.Width - glyphBlockLines[i].Bounds.Width;
						break;
				}

				var glyphBlockLine = glyphBlockLines[i];
				var glyphCharacters = glyphBlockLine.Glyphs;

				var renderGlyphsCount = glyphBlockLine.Count;
				if ((parameters.Clip & RenderGlyphLineParameters.ClipFlags.Horizontal) != 0)
				{
					if (offset.X < 0f)
					{
						offset.X = 0f;
					}

					renderGlyphsCount = 0;

					var totalWidth = offset.X;
					for (; renderGlyphsCount < glyphBlockLine.Count; renderGlyphsCount++)
					{
						var advance = glyphCharacters[renderGlyphsCount].Advance;

						totalWidth += advance;
						if (totalWidth >= size.Width)
							break;
					}
				}

				var renderGlyphs = new RenderQuad[renderGlyphsCount];
				// Sub-quad rows follow this line's own layer count.
				var renderSubGlyphs = new RenderQuad[glyphBlockLine.SubGlyphs.GetLength(0), renderGlyphsCount];

				CreateRenderGlyphs(glyphCharacters, offset, renderGlyphsCount, renderGlyphs);
				CreateRenderGlyphs(glyphCharacters, glyphBlockLine.SubGlyphs, offset, renderGlyphsCount, renderSubGlyphs);

				renderGlyphBlockLines[i].RenderGlyphs = renderGlyphs;
				renderGlyphBlockLines[i].RenderSubGlyphs = renderSubGlyphs;

				// Moves down by the line height plus the justification gap, matching the clipping
				// sum above.
				offset.Y += glyphBlockLines[i].Bounds.Height + glyphBlock.VerticalJustify;
			}

			return new RenderGlyphBlock
			{
				RenderGlyphLines = renderGlyphBlockLines,
				Texture = texture,
				Scale = scale,
				Bounds = glyphBlock.Bounds,
			};
		}

		public static RenderGlyphLine StringToRenderGlyphLine(this string text, AbstractGlyphMap glyphMap)
		{
			// Null or empty text, or no glyph map, returns the shared empty line.
			if (string.IsNullOrEmpty(text) || glyphMap == null)
			{
				return RenderGlyphLine.EmptyRenderGlyphLine;
			}

			var glyphArray = new GlyphArray
			{
				Glyphs = new Glyph[text.Length],
				SubGlyphs = AbstractGlyphMap.EmptySubGlyphs,
			};
			StringToGlyphArray(text, glyphMap, ref glyphArray);

			var renderGlyph = new RenderQuad[glyphArray.Count];
			// Places glyphs at integer pen positions with plain widths: no kerning, letter spacing
			// or rounding.
			var offsetX = 0;
			for (var i = 0; i < glyphArray.Count; i++)
			{
				var glyph = glyphArray.Glyphs[i] ?? Glyph.EmptyGlyph;

				renderGlyph[i] = new RenderQuad
				{
					X1 = glyph.Offset.X + offsetX,
					Y1 = glyph.Offset.Y,
					X2 = glyph.Offset.X + glyph.SourceWidth + offsetX,
					Y2 = glyph.Offset.Y + glyph.SourceHeight,
					U1 = glyph.U1, V1 = glyph.V1,
					U2 = glyph.U2, V2 = glyph.V2,
				};
				offsetX += glyph.Width;
			}

			return new RenderGlyphLine
			{
				RenderGlyphs = renderGlyph,
				RenderSubGlyphs = RenderGlyphLine.EmptyRenderQuads,
				Texture = glyphMap.Texture,
				Scale = Vector2D.One,
				Bounds = new SizeF(offsetX, glyphMap.LineHeight),
				Count = renderGlyph.Length,
			};
		}

		private static void CreateRenderGlyphs(
			GlyphCharacter[] glyphCharacters,
			Vector2D offset,
			int count,
			RenderQuad[] outRenderGlyphs)
		{
			// Each quad is the glyph's source rectangle shifted by its own offset and the pen
			// position, rounded; the pen then moves by the glyph's advance.
			for (var i = 0; i < count; i++)
			{
				var glyphCharacter = glyphCharacters[i];
				var glyph = glyphCharacter.Glyph;

				outRenderGlyphs[i] = new RenderQuad
				{
					X1 = MathHelper.Round(glyph.Offset.X + offset.X),
					Y1 = MathHelper.Round(glyph.Offset.Y + offset.Y),
					X2 = MathHelper.Round(glyph.Offset.X + glyph.SourceWidth + offset.X),
					Y2 = MathHelper.Round(glyph.Offset.Y + glyph.SourceHeight + offset.Y),
					U1 = glyph.U1, V1 = glyph.V1,
					U2 = glyph.U2, V2 = glyph.V2,
				};
				offset.X += glyphCharacter.Advance;
			}
		}

		private static void CreateRenderGlyphs(
			GlyphCharacter[] glyphCharacters,
			SubGlyph[,] subGlyphs,
			Vector2D offset,
			int count,
			RenderQuad[,] outRenderGlyphs)
		{
			var subGlyphsCount = subGlyphs.GetLength(0);
			var outSubGlyphsCount = outRenderGlyphs.GetLength(0);
			// Fills only the layers both grids have.
			var layersCount = subGlyphsCount > outSubGlyphsCount
				? outSubGlyphsCount
				: subGlyphsCount;

			for (var i = 0; i < layersCount; i++)
			{
				// Each layer restarts the pen at offset.X, so sub-quads line up with the base
				// quads at the same index.
				var offsetX = offset.X;
				for (var j = 0; j < count; j++)
				{
					var subGlyph = subGlyphs[i, j];

					outRenderGlyphs[i, j] = new RenderQuad
					{
						X1 = MathHelper.Round(subGlyph.Offset.X + offsetX),
						Y1 = MathHelper.Round(subGlyph.Offset.Y + offset.Y),
						X2 = MathHelper.Round(subGlyph.Offset.X + subGlyph.SourceWidth + offsetX),
						Y2 = MathHelper.Round(subGlyph.Offset.Y + subGlyph.SourceHeight + offset.Y),
						U1 = subGlyph.U1, V1 = subGlyph.V1,
						U2 = subGlyph.U2, V2 = subGlyph.V2,
					};
					offsetX += glyphCharacters[j].Advance;
				}
			}
		}
	}
}
