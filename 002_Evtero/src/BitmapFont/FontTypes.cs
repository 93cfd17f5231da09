using System.Collections.Generic;

namespace Evtero.BitmapFont
{
	/// <summary>
	/// The &lt;info&gt; element of a BMFont file.
	/// </summary>
	public class FontInfo
	{
		public string Face { get; set; }
		public int Size { get; set; }
		public int Bold { get; set; }
		public int Italic { get; set; }
		public string CharSet { get; set; }
		public int Unicode { get; set; }
		public int StretchHeight { get; set; }
		public int Smooth { get; set; }
		public int SuperSampling { get; set; }
		public string Padding { get; set; }
		public string Spacing { get; set; }
		public int OutLine { get; set; }
	}

	/// <summary>
	/// The &lt;common&gt; element of a BMFont file.
	/// </summary>
	public class FontCommon
	{
		public int LineHeight { get; set; }
		public int Base { get; set; }
		public int ScaleW { get; set; }
		public int ScaleH { get; set; }
		public int Pages { get; set; }
		public int Packed { get; set; }
		public int AlphaChannel { get; set; }
		public int RedChannel { get; set; }
		public int GreenChannel { get; set; }
		public int BlueChannel { get; set; }
	}

	/// <summary>
	/// A &lt;char&gt; element of a BMFont file.
	/// </summary>
	public class FontChar
	{
		public int Id { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public int XOffset { get; set; }
		public int YOffset { get; set; }
		public int XAdvance { get; set; }
		public int Page { get; set; }
		public int Channel { get; set; }
	}

	/// <summary>
	/// A &lt;kerning&gt; element of a BMFont file.
	/// </summary>
	public class FontKerning
	{
		public int First { get; set; }
		public int Second { get; set; }
		public int Amount { get; set; }
	}

	/// <summary>
	/// One glyph of a bitmap font: its place on the texture, its drawing offset and advance.
	/// </summary>
	public class GlyphResource
	{
		public int Id;
		public Rectangle SourceRectangle;
		public Point Offset;
		public int XAdvance;
	}

	/// <summary>
	/// A glyph of an extra layer (outline, shadow) of a bitmap font.
	/// </summary>
	public class SubGlyphResource
	{
		public Rectangle SourceRectangle;
		public Point Offset;
	}

	/// <summary>
	/// A bitmap font as read from its file: the texture name, glyphs, extra layers [layer, glyph],
	/// kernings keyed (first &lt;&lt; 16 | second), base line and line height.
	/// </summary>
	public class BitmapFontResource
	{
		public string TextureName;
		public readonly GlyphResource[] Glyphs;
		public readonly SubGlyphResource[,] SubGlyphs;
		public readonly Dictionary<uint, int> Kernings;
		public readonly int BaseLine;
		public readonly int LineHeight;

		public BitmapFontResource(string textureName, GlyphResource[] glyphs, SubGlyphResource[,] subGlyphs, Dictionary<uint, int> kernings, int baseLine, int lineHeight)
		{
			TextureName = textureName;
			Glyphs = glyphs;
			SubGlyphs = subGlyphs;
			Kernings = kernings;
			BaseLine = baseLine;
			LineHeight = lineHeight;
		}
	}
}
