/*
 * Renders a character set through FreeType into one packed 8-bit bitmap, with a placement record
 * for each glyph. Each character is loaded and rendered either directly or, when an outline type
 * is set, emboldened as an outline and then rendered. Its rows are copied into a managed array.
 * Glyphs are placed left to right with a one-pixel gap, wrapping to a new row at maxSize.Width.
 * After the loop, a zeroed unmanaged buffer is sized from the widest row and the bottom of the
 * last row, and every glyph is copied into it. The caller owns that buffer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Evtero.Internal.NativeBindings.FreeType;

namespace Evtero.TtfFont
{
	public sealed partial class FreeTypeFont
	{
		/// <summary>
		/// Byte offset of the outline inside the native glyph slot, so FT_Outline_Embolden can work
		/// on the slot's outline in place.
		/// </summary>
		static readonly IntPtr OutlineOffset = Marshal.OffsetOf(typeof(GlyphSlotRec), "outline");

		/// <summary>
		/// Renders the characters row by row into one 8-bit alpha bitmap no larger than maxSize,
		/// one pixel apart; characters that no longer fit are left out. Bold glyphs are grown
		/// outside their outline first.
		/// </summary>
		public GlyphBatch RenderGlyphBatch(uint[] charSet, Size maxSize)
		{
			var descriptions = new List<GlyphDescription>(charSet.Length);
			var pixels = new List<byte[]>(charSet.Length);
			int x = 0, y = 0, rowHeight = 0, width = 0;
			int lineHeight = LineHeight;

			for (int i = 0; i < charSet.Length; i++)
			{
				if (_outline == OutlineType.None)
				{
					if (FT.FT_Load_Char(_pFace, charSet[i], FT.FT_LOAD_RENDER) != 0) continue;
				}
				else
				{
					// Loading without a bitmap keeps the glyph as an outline, so it can be grown
					// before FT_Render_Glyph rasterizes it.
					if (FT.FT_Load_Char(_pFace, charSet[i], FT.FT_LOAD_NO_BITMAP) != 0) continue;
					// Strength in 26.6: grows each side by half of (thickness - 1) of the size.
					FT.FT_Outline_Embolden(_face.glyph + (int)OutlineOffset, (nint)((_outlineThickness - 1f) * _size * 64 / 8));
					if (FT.FT_Render_Glyph(_face.glyph, FT.FT_RENDER_MODE_NORMAL) != 0) continue;
				}

				var slot = (GlyphSlotRec)Marshal.PtrToStructure(_face.glyph, typeof(GlyphSlotRec));
				int w = (int)slot.bitmap.width, h = (int)slot.bitmap.rows;

				// Example: with maxSize.Width 64, x at 60 and w 8, 68 > 64, so the glyph starts a
				// new row below the tallest glyph of the current row plus one pixel.
				if (x + w > maxSize.Width)
				{
					x = 0;
					y += rowHeight + 1;
					rowHeight = 0;
				}
				// Stops at the first glyph that cannot fit, so every later character is dropped
				// too, even a smaller one.
				if (w > maxSize.Width || y + h > maxSize.Height) break;

				var data = new byte[w * h];
				for (int row = 0; row < h; row++)
				{
					// Copies only w bytes of each source row, because the bitmap's pitch can
					// include padding past the width.
					Marshal.Copy(slot.bitmap.buffer + row * slot.bitmap.pitch, data, row * w, w);
				}
				pixels.Add(data);

				// bitmap_top is the height above the baseline, so GlyphOffsetY is measured from
				// the top of the line; the advance is in 26.6 units, so 640 >> 6 gives 10 pixels.
				descriptions.Add(new GlyphDescription
				{
					CharIndex = (int)charSet[i],
					OffsetInBitmapX = x,
					OffsetInBitmapY = y,
					GlyphSizeWidth = w,
					GlyphSizeHeight = h,
					GlyphOffsetX = slot.bitmap_left,
					GlyphOffsetY = lineHeight - slot.bitmap_top,
					GlyphDimensionWidth = slot.advance.x >> 6,
					GlyphDimensionHeight = lineHeight
				});

				x += w + 1;
				if (h > rowHeight) rowHeight = h;
				if (x > width) width = x;
			}

			// The height is the last row's top plus its tallest glyph; it is 0 when no glyph fit,
			// and then no buffer is allocated.
			int rows = descriptions.Count > 0 ? y + rowHeight : 0;
			int pitch = rows > 0 ? width : 0;
			IntPtr buffer = IntPtr.Zero;
			if (pitch > 0 && rows > 0)
			{
				buffer = Marshal.AllocHGlobal(pitch * rows);
				// AllocHGlobal does not clear memory, so every row is zeroed first to keep gaps
				// and row remainders transparent.
				var zero = new byte[pitch];
				for (int row = 0; row < rows; row++) Marshal.Copy(zero, 0, buffer + row * pitch, pitch);
				for (int i = 0; i < descriptions.Count; i++)
				{
					var d = descriptions[i];
					for (int row = 0; row < d.GlyphSizeHeight; row++)
					{
						Marshal.Copy(pixels[i], row * d.GlyphSizeWidth, buffer + (d.OffsetInBitmapY + row) * pitch + d.OffsetInBitmapX, d.GlyphSizeWidth);
					}
				}
			}

			return new GlyphBatch
			{
				BitmapDescription = new GlyphBitmapDescription { Width = pitch, Rows = rows, Pitch = pitch, Buffer = buffer },
				Glyphs = descriptions.ToArray()
			};
		}
	}
}
