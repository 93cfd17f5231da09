using Evtero.Graphics.Batching;

namespace Evtero.Text
{
	public static class RenderGlyphLineExtension
	{
		/// <summary>
		/// Adds count glyphs of the line from start to the quad batch, placed at position and
		/// turned by the transform around the origin. Layer 0 is the glyphs themselves, layer n
		/// the n-th layer of sub-glyphs. The batch must have been begun with the line's texture.
		/// </summary>
		public static void Render(this RenderGlyphLine line, int start, int count, int layer, Vector2D position, Vector2D origin,
			Matrix2D transform, Color color, IQuadBatch quadBatch)
		{
			if (line.Texture == null) return;
			if (layer > 0 && layer > line.RenderSubGlyphs.GetLength(0)) return;
			var scale = line.Scale;
			for (int i = start; i < start + count; i++)
			{
				var q = layer == 0 ? line.RenderGlyphs[i] : line.RenderSubGlyphs[layer - 1, i];
				var glyphOrigin = new Vector2D(origin.X - q.X1 * scale.X, origin.Y - q.Y1 * scale.Y);
				quadBatch.AddQuad(position.X, position.Y, (q.X2 - q.X1) * scale.X, (q.Y2 - q.Y1) * scale.Y, glyphOrigin, transform, color,
					q.U1, q.V1, q.U2, q.V2);
			}
		}
	}
}
