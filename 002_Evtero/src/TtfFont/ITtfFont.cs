using System;
using Evtero.Utils;

namespace Evtero.TtfFont
{
	/// <summary>
	/// A scalable font at a size: its metrics, kerning, and glyphs rendered into one bitmap.
	/// </summary>
	public interface ITtfFont : IDisposable
	{
		int Size { get; set; }
		bool Bold { get; set; }
		int LineHeight { get; }
		int BaseOffset { get; }
		int GetKerningValue(int first, int second);
		bool ContainsGlyphs(SetArray<uint> charSet);
		/// <summary>
		/// Renders the characters into one bitmap no larger than maxSize; free it with
		/// FreeGlyphBatch.
		/// </summary>
		GlyphBatch RenderGlyphBatch(uint[] charSet, Size maxSize);
		void FreeGlyphBatch(GlyphBatch glyphBatch);
	}

	/// <summary>
	/// The bitmap glyphs were rendered into: 8-bit alpha, Pitch bytes a row.
	/// </summary>
	public struct GlyphBitmapDescription
	{
		public int Width;
		public int Rows;
		public int Pitch;
		public IntPtr Buffer;
	}

	/// <summary>
	/// One glyph in a glyph batch: where it is in the bitmap, its size, drawing offset and
	/// advance.
	/// </summary>
	public struct GlyphDescription
	{
		public int CharIndex;
		public int OffsetInBitmapX;
		public int OffsetInBitmapY;
		public int GlyphSizeWidth;
		public int GlyphSizeHeight;
		public int GlyphOffsetX;
		public int GlyphOffsetY;
		public int GlyphDimensionWidth;
		public int GlyphDimensionHeight;
	}

	/// <summary>
	/// Glyphs rendered together into one bitmap.
	/// </summary>
	public struct GlyphBatch
	{
		public GlyphBitmapDescription BitmapDescription;
		public GlyphDescription[] Glyphs;
	}
}
