/*
 * Vertex layout of a 2D position followed by a 2D texture coordinate. The vertex size is two
 * Vector2D sizes, and the texture coordinate starts at val2Size, after the position.
 * ReverseRayCast and ScanLine build their vertices against this description.
 */
using System.Runtime.InteropServices;

namespace Evtero.Graphics.VertexLayout
{
    public class LayoutPosition2DTexture
    {
        public static readonly int IntType = LayoutIntTypes.Type2Int.RegisterType<LayoutPosition2DTexture>();

        /// <summary>
        /// Relies on IntType being initialized first, because static initializers run in the order
        /// they are written.
        /// </summary>
        public static readonly LayoutDescription Description = CreateDescription(IntType);

        public static LayoutDescription CreateDescription(int intType)
        {
            int val2Size = Marshal.SizeOf(typeof(Vector2D));
            return new LayoutDescription(intType, new[] { val2Size * 2 },
                new[]
                {
                    new VertexElement(0, VertexFormat.Vector2D, VertexUsage.Position),
                    new VertexElement(val2Size, VertexFormat.Vector2D, VertexUsage.TextureCoordinate)
                });
        }
    }
}
