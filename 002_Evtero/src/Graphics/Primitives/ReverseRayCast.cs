/*
 * Builds a triangle-strip fan from one movable center to points spread along the border of a
 * light-map rectangle. Vertices come in pairs: each even vertex is the center, placed by
 * SetCastCenter, and each odd vertex is a border point. The strip therefore gives one triangle for
 * each consecutive pair of border points. The border runs from corner (0,0) along the bottom, up
 * the right side, back along the top and down the left side to (0,0) again. Texture U rises from 0
 * to 1 along the way.
 */
using Evtero.Graphics.VertexLayout;

namespace Evtero.Graphics.Primitives
{
    public class ReverseRayCast : AbstractPrimitive<VertexPosition2DTexture>
    {
        private readonly LightGeomerty _lightGeomerty;

        /// <summary>
        /// The index arithmetic below lines up only when TotalRaysCount equals 4 + 2 *
        /// HorizontalRaysCount + 2 * VerticalRaysCount, the last pair being a closing copy of
        /// (0,0). With one horizontal and one vertical ray that is 8, giving 9 pairs whose border
        /// points are (0,0), (W/2,0), (W,0), (W,H/2), (W,H), (W/2,H), (0,H), (0,H/2) and (0,0).
        /// </summary>
        public ReverseRayCast(LightGeomerty lightGeomerty) : base(PrimitiveType.TriangleStrip,
            LayoutPosition2DTexture.Description,
            new ushort[(lightGeomerty.TotalRaysCount + 1) * 2],
            new VertexPosition2DTexture[(lightGeomerty.TotalRaysCount + 1) * 2])
        {
            _lightGeomerty = lightGeomerty;
            // Identity indices, so the strip walks the vertices in order.
            for (ushort i = 0; i < Indices.Length; i++) Indices[i] = i;

            // Both vertices of pair j get U = j / TotalRaysCount and V = 0, so U steps from 0 at
            // the first pair to 1 at the last.
            float dX = 1.0f / lightGeomerty.TotalRaysCount;

            for (int i = 0, j = 0; i < Vertices.Length; i += 2, j++)
            {
                Vertices[i].TextureCoordinates.X = j * dX;
                Vertices[i].TextureCoordinates.Y = 0;

                Vertices[i + 1].TextureCoordinates.X = j * dX;
                Vertices[i + 1].TextureCoordinates.Y = 0;
            }

            // Index 3 is the border vertex of pair 1. currentIndexTop starts at the last top-edge
            // pair, 2 + 2H + V, and walks back, so the top points run from right to left as the
            // pair number grows.
            var currentIndexBottom = 3;
            var currentIndexTop = (2 + lightGeomerty.HorizontalRaysCount*2 + lightGeomerty.VerticalRaysCount)*2 + 1;

            // The rays split the width into HorizontalRaysCount + 1 equal parts; for example, 3
            // rays over a width of 256 sit at 64, 128 and 192.
            float bottomStep = (float) lightGeomerty.LightMapSize.Width/(lightGeomerty.HorizontalRaysCount + 1);
            for (int x = 1; x <= lightGeomerty.HorizontalRaysCount; x++)
            {
                Vertices[currentIndexBottom].Position.X = x*bottomStep;
                Vertices[currentIndexBottom].Position.Y = 0;

                Vertices[currentIndexTop].Position.X = x*bottomStep;
                Vertices[currentIndexTop].Position.Y = lightGeomerty.LightMapSize.Height;

                currentIndexBottom += 2;
                currentIndexTop -= 2;
            }

            // Side rays split the height the same way. The right edge starts at pair H + 2 and
            // goes up. The left edge starts at pair TotalRaysCount - 1 and walks back, so the left
            // points run downward as the pair number grows.
            float sidesStep = (float) lightGeomerty.LightMapSize.Height/(lightGeomerty.VerticalRaysCount + 1);
            currentIndexBottom = (2 + lightGeomerty.HorizontalRaysCount)*2 + 1;
            currentIndexTop = (lightGeomerty.TotalRaysCount - 1)*2 + 1;

            for (int y = 1; y <= lightGeomerty.VerticalRaysCount; y++)
            {
                Vertices[currentIndexBottom].Position.X = lightGeomerty.LightMapSize.Width;
                Vertices[currentIndexBottom].Position.Y = y*sidesStep;

                Vertices[currentIndexTop].Position.X = 0.0f;
                Vertices[currentIndexTop].Position.Y = y*sidesStep;

                currentIndexBottom += 2;
                currentIndexTop -= 2;
            }

            //Вершины угольников
            Vertices[1].Position.X = 0f;
            Vertices[1].Position.Y = 0f;

            // The corners sit at pairs 0, H + 1, 2 + H + V, 3 + 2H + V and 4 + 2H + 2V. The last
            // one repeats (0,0), so the final triangle closes the outline.
            Vertices[(1 + lightGeomerty.HorizontalRaysCount)*2 + 1].Position.X = lightGeomerty.LightMapSize.Width;
            Vertices[(1 + lightGeomerty.HorizontalRaysCount)*2 + 1].Position.Y = 0f;

            Vertices[(2 + lightGeomerty.HorizontalRaysCount + lightGeomerty.VerticalRaysCount)*2 + 1].Position.X =
                lightGeomerty.LightMapSize.Width;
            Vertices[(2 + lightGeomerty.HorizontalRaysCount + lightGeomerty.VerticalRaysCount)*2 + 1].Position.Y =
                lightGeomerty.LightMapSize.Height;

            Vertices[(3 + lightGeomerty.HorizontalRaysCount*2 + lightGeomerty.VerticalRaysCount)*2 + 1].Position.X = 0f;
            Vertices[(3 + lightGeomerty.HorizontalRaysCount*2 + lightGeomerty.VerticalRaysCount)*2 + 1].Position.Y =
                lightGeomerty.LightMapSize.Height;

            Vertices[(4 + lightGeomerty.HorizontalRaysCount*2 + lightGeomerty.VerticalRaysCount*2)*2 + 1].Position.X = 0f;
            Vertices[(4 + lightGeomerty.HorizontalRaysCount*2 + lightGeomerty.VerticalRaysCount*2)*2 + 1].Position.Y = 0f;
        }

        /// <summary>
        /// Converts a center given as a fraction of the light-map size into map units; for example,
        /// (0.5, 0.5) on a 256 by 128 map gives (128, 64). The result is written to every even
        /// vertex, and until this is called those vertices stay at (0,0).
        /// </summary>
        public void SetCastCenter(Vector2D center)
        {
            var castCenter = new Vector2D(_lightGeomerty.LightMapSize.Width*center.X,
                _lightGeomerty.LightMapSize.Height*center.Y);
            for (int i = 0; i < Vertices.Length; i += 2)
            {
                Vertices[i].Position = castCenter;
            }
        }
    }
}
