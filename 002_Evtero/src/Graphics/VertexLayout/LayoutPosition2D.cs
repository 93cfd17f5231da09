/*
 * Vertex layout of a single 2D position. It registers itself to get an integer type id and builds
 * a description whose vertex size is one Vector2D, with the position at offset 0.
 */
using System.Runtime.InteropServices;

namespace Evtero.Graphics.VertexLayout
{
    public class LayoutPosition2D
    {
        public static readonly int IntType = LayoutIntTypes.Type2Int.RegisterType<LayoutPosition2D>();

        /// <summary>
        /// Must stay after IntType: static initializers run in textual order, so swapping the two
        /// would pass IntType's default value of 0.
        /// </summary>
        public static readonly LayoutDescription Description = CreateDescription(IntType);

        public static LayoutDescription CreateDescription(int intType)
        {
            int val2Size = Marshal.SizeOf(typeof(Vector2D));
            return new LayoutDescription(intType, new[] { val2Size },
                new[] { new VertexElement(0, VertexFormat.Vector2D, VertexUsage.Position) });
        }
    }
}
