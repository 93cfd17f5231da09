using System;

namespace Evtero.Graphics
{
	/// <summary>
	/// A line through points drawn as quads of the given width, one a segment (four vertices
	/// each, texture coordinates across the whole texture); closed adds the segment from the
	/// last point back to the first.
	/// </summary>
	public class Polyline
	{
		public readonly VertexPosition2DTexture[] Vertices;

		public Polyline(float width, bool closed, params PolylineDataItem[] points)
		{
			int segments = points.Length < 2 ? 0 : points.Length - 1 + (closed ? 1 : 0);
			Vertices = new VertexPosition2DTexture[segments * 4];
			float half = width * 0.5f;
			for (int i = 0; i < segments; i++)
			{
				var a = points[i].Point;
				var b = points[(i + 1) % points.Length].Point;
				var normal = Vector2D.Normalize(new Vector2D(a.Y - b.Y, b.X - a.X)) * half;
				int v = i * 4;
				Vertices[v].Position = a + normal;
				Vertices[v].TextureCoordinates = new Vector2D(0, 1);
				Vertices[v + 1].Position = a - normal;
				Vertices[v + 1].TextureCoordinates = new Vector2D(0, 0);
				Vertices[v + 2].Position = b - normal;
				Vertices[v + 2].TextureCoordinates = new Vector2D(1, 0);
				Vertices[v + 3].Position = b + normal;
				Vertices[v + 3].TextureCoordinates = new Vector2D(1, 1);
			}
		}
	}
}
