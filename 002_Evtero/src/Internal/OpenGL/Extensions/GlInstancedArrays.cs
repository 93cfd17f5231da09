/*
 * Issues instanced element draws and sets attribute divisors through the core ES 3.0 binding,
 * casting integers to its typed enums.
 */
using OpenTK.Graphics.ES30;
using GL = OpenTK.Graphics.ES30.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlInstancedArrays : IGlInstancedArrays
    {
        public void DrawElementsInstanced(int primitiveType, int count, int type, System.IntPtr indices, int primcount)
        {
            GL.DrawElementsInstanced((PrimitiveType)primitiveType, count, (DrawElementsType)type, indices, primcount);
        }

        public void VertexAttribDivisor(int location, int step)
        {
            GL.VertexAttribDivisor(location, step);
        }
    }
}
