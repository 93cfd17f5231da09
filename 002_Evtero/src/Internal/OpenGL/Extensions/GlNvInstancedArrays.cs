/*
 * Issues instanced element draws and sets attribute divisors through the NV entry points of the ES
 * 2.0 binding, casting integer types to All.
 */
using OpenTK.Graphics.ES20;
using GL = OpenTK.Graphics.ES20.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlNvInstancedArrays : IGlInstancedArrays
    {
        public void DrawElementsInstanced(int primitiveType, int count, int type, System.IntPtr indices, int primcount)
        {
            GL.NV.DrawElementsInstanced((All)primitiveType, count, (All)type, indices, primcount);
        }

        public void VertexAttribDivisor(int location, int step)
        {
            GL.NV.VertexAttribDivisor(location, step);
        }
    }
}
