/*
 * Vertex layout of a 2D position followed by a color. The vertex size is the two sizes added
 * together, and the color element starts right after the position, at val2Size bytes.
 */
using System.Runtime.InteropServices;

namespace Evtero.Graphics.VertexLayout
{
    public class LayoutPosition2DColor
    {
        public static readonly int IntType = LayoutIntTypes.Type2Int.RegisterType<LayoutPosition2DColor>();

        /// <summary>
        /// Relies on IntType being initialized first, because static initializers run in the order
        /// they are written.
        /// </summary>
        public static readonly LayoutDescription Description = CreateDescription(IntType);

        public static LayoutDescription CreateDescription(int intType)
        {
            int val2Size = Marshal.SizeOf(typeof(Vector2D));
            int color4Size = Marshal.SizeOf(typeof(Color));
            return new LayoutDescription(intType, new[] { val2Size + color4Size },
                new[]
                {
                    new VertexElement(0, VertexFormat.Vector2D, VertexUsage.Position),
                    new VertexElement(val2Size, VertexFormat.Color, VertexUsage.Color)
                });
        }
    }
}
