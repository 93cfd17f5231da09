/*
 * Render-ready quads for one glyph line: base quads, per-layer sub-glyph quads, the filled Count,
 * the atlas texture, the scale to draw with and the unscaled bounds.
 */
using System;
using Evtero.Graphics;

namespace Evtero.Text
{
	public struct RenderGlyphLine
	{
		/// <summary>
		/// Shared empty grid handed out when a line has no sub-glyph layers.
		/// </summary>
		public static readonly RenderQuad[,] EmptyRenderQuads = new RenderQuad[0, 0];
		public static readonly RenderGlyphLine EmptyRenderGlyphLine = new RenderGlyphLine
		{
			Bounds = SizeF.Empty,
			Count = 0,
			Texture = null,
			Scale = Vector2D.Zero,
			RenderGlyphs = Array.Empty<RenderQuad>(),
			RenderSubGlyphs = new RenderQuad[0, 0],
		};

		public RenderQuad[] RenderGlyphs;
		public RenderQuad[,] RenderSubGlyphs;
		public int Count;
		public Texture2D Texture;

		public Vector2D Scale;
		public SizeF Bounds;
	}
}
