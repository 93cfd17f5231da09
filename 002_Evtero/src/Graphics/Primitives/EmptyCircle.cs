/*
 * Builds a circle outline as a line list of segments vertices that fits the box from 0 to 2 *
 * radius on both axes.
 */
using System;
using Evtero.Graphics.VertexLayout;
using Evtero.Utils;

namespace Evtero.Graphics.Primitives
{
    public class EmptyCircle : AbstractPrimitive<Vector2D>
    {
        public EmptyCircle(int radius, int segments) : base(PrimitiveType.LineList, LayoutPosition2D.Description,
            new ushort[segments*2],
            new Vector2D[segments])
        {
            // Writes the pair (i, i+1) for every segment except the last. The last segment's end
            // slot stays at its default 0, which closes the loop; with 4 segments the indices are
            // 0,1,1,2,2,3,3,0. Segments must be at least 1.
            int c = 0;
            int i = 0;
            for (; i < segments - 1; i++)
            {
                Indices[c++] = (ushort) i;
                Indices[c++] = (ushort) (i + 1);
            }
            Indices[c] = (ushort) i;

            // Points lie on a circle centered at (radius, radius), starting at (radius, 2 *
            // radius) when angle is 0.
            float stepAngle = (float) (2.0f*Math.PI)/segments;
            float angle = 0;
            for (int j = 0; j < segments; j++)
            {
                Vertices[j].X = (-MathHelper.Sin(angle) + 1.0f)*radius;
                Vertices[j].Y = (+MathHelper.Cos(angle) + 1.0f)*radius;
                angle += stepAngle;
            }
        }
    }
}
