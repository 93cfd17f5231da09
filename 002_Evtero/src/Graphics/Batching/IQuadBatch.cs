namespace Evtero.Graphics.Batching
{
	/// <summary>
	/// A batch that collects textured quads of one texture at a time (see QuadBatch).
	/// </summary>
	public interface IQuadBatch
	{
		void BeginBatch(Texture2D texture, int quadCount);
		void AddTexture(Texture2D texture, RectangleF destination, Rectangle source, Vector2D origin, Matrix2D transform, Color color);
		void AddQuad(float x, float y, float width, float height, Vector2D origin, Matrix2D transform, Color color,
			float u0, float v0, float u1, float v1);
		void AddQuad(RectangleF destination, float u0, float v0, float u1, float v1, Vector2D origin, Matrix2D transform, Color color);
		void AddQuads(VertexPosition2DTexture[] vertices, int quadCount, Vector2D position, Vector2D origin, Matrix2D transform, Color color);
	}
}
