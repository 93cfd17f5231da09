/*
 * Base for fixed geometry. It pairs a primitive type and a vertex layout with ushort index and
 * vertex arrays, which derived constructors allocate through base() and then fill in place. The
 * fields are readonly, but the array contents are not.
 */
using Evtero.Graphics.VertexLayout;

namespace Evtero.Graphics.Primitives
{
    public class AbstractPrimitive<T>
    {
        public readonly PrimitiveType PrimitiveType;
        public readonly LayoutDescription LayoutDescription;
        public readonly ushort[] Indices;
        public readonly T[] Vertices;

        protected AbstractPrimitive(PrimitiveType primitiveType, LayoutDescription layoutDescription,
            ushort[] indices, T[] vertices)
        {
            PrimitiveType = primitiveType;
            LayoutDescription = layoutDescription;
            Indices = indices;
            Vertices = vertices;
        }
    }
}
