using System;
using System.Collections.Generic;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Text
{
	/// <summary>
	/// A glyph placed in a line: the glyph and how far the pen moves after it.
	/// </summary>
	public struct GlyphCharacter
	{
		public Glyph Glyph;
		public float Advance;
	}

	/// <summary>
	/// How glyphs are laid out into a line.
	/// </summary>
	public struct GlyphLineParameters
	{
		[Flags]
		public enum Flags
		{
			None = 0,
			/// <summary>
			/// Move the pen by each glyph's width.
			/// </summary>
			Advance = 1,
			/// <summary>
			/// Move the pen by the kerning of each pair.
			/// </summary>
			Kerning = 2
		}

		public Flags Apply;
		public float LetterSpacing;
		public float LineSpacing;
	}

	/// <summary>
	/// How a line of glyphs is fitted into a box: stretching, alignment and clipping.
	/// </summary>
	public struct RenderGlyphLineParameters
	{
		[Flags]
		public enum ClipFlags
		{
			None = 0,
			Horizontal = 1,
			Vertical = 2
		}

		public Size Size;
		public StretchMode StretchMode;
		public StretchDirection StretchDirection;
		public HAlignment HAlignment;
		public VAlignment VAlignment;
		public ClipFlags Clip;
	}

	/// <summary>
	/// A textured quad in text coordinates: corners (X1, Y1)-(X2, Y2) and texture coordinates
	/// (U1, V1)-(U2, V2).
	/// </summary>
	public struct RenderQuad
	{
		public float X1;
		public float Y1;
		public float X2;
		public float Y2;
		public float U1;
		public float V1;
		public float U2;
		public float V2;
	}

	/// <summary>
	/// Lines of glyphs of a text block, its bounds and the extra space between lines.
	/// </summary>
	public struct GlyphBlock
	{
		public GlyphLine[] GlyphsLines;
		public SizeF Bounds;
		public float VerticalJustify;
	}

	public struct RenderGlyphBlockLine
	{
		public RenderQuad[] RenderGlyphs;
		public RenderQuad[,] RenderSubGlyphs;
	}

	/// <summary>
	/// A text block ready to draw: its lines of quads, the glyph texture, scale and bounds.
	/// </summary>
	public struct RenderGlyphBlock
	{
		public RenderGlyphBlockLine[] RenderGlyphLines;
		public Texture2D Texture;
		public Vector2D Scale;
		public SizeF Bounds;
	}

	/// <summary>
	/// The tokens of a text and which of them go on each line.
	/// </summary>
	public struct Markup
	{
		public GlyphLine[] Tokens;
		public List<List<int>> Map;
	}

	/// <summary>
	/// Breaks tokens into lines that fit the bounds.
	/// </summary>
	public interface IMarkupCreator
	{
		Markup CreateMarkup(GlyphLine[] tokens, Size bounds, int offset, int count);
	}

	/// <summary>
	/// Joins the tokens of each line of a markup into glyph lines.
	/// </summary>
	public interface IGlyphBlockCreator
	{
		GlyphBlock CreateGlyphBlock(Markup markup, int offset, int count);
	}
}
