/*
 * Builds Height quads that all cover the same one-unit-high strip from x = 0 to Width. Each quad
 * samples its own horizontal band of the texture.
 */
using Evtero.Graphics.VertexLayout;

namespace Evtero.Graphics.Primitives
{
    public class ScanLine : AbstractPrimitive<VertexPosition2DTexture>
    {
        public ScanLine(Size size) : base(PrimitiveType.TriangleList, LayoutPosition2DTexture.Description,
            new ushort[size.Height*6],
            new VertexPosition2DTexture[size.Height*4])
        {
            // Each quad uses vertices j to j+3 as two triangles, (j, j+1, j+2) and (j+2, j+1,
            // j+3).
            for (ushort i = 0, j = 0; i < Indices.Length; i += 6, j += 4)
            {
                Indices[i] = j;
                Indices[i + 1] = (ushort) (j + 1);
                Indices[i + 2] = (ushort) (j + 2);
                Indices[i + 3] = (ushort) (j + 2);
                Indices[i + 4] = (ushort) (j + 1);
                Indices[i + 5] = (ushort) (j + 3);
            }

            // Quad j maps V from j / Height at y = 0 to (j + 1) / Height at y = 1, with U running
            // from 0 to 1 across. With Height 4, the third quad reads V from 0.5 to 0.75.
            float delta = 1.0f/size.Height;
            for (int i = 0, j = 0; i < Vertices.Length; i += 4, j++)
            {
                Vertices[i].Position = new Vector2D(0, 1);
                Vertices[i].TextureCoordinates = new Vector2D(0, (j + 1)*delta);
                Vertices[i + 1].Position = new Vector2D(0, 0);
                Vertices[i + 1].TextureCoordinates = new Vector2D(0, (j)*delta);
                Vertices[i + 2].Position = new Vector2D(size.Width, 1);
                Vertices[i + 2].TextureCoordinates = new Vector2D(1, (j + 1)*delta);
                Vertices[i + 3].Position = new Vector2D(size.Width, 0);
                Vertices[i + 3].TextureCoordinates = new Vector2D(1, (j)*delta);
            }
        }
    }
}
