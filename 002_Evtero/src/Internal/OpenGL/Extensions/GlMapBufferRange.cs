/*
 * Maps and unmaps buffer ranges through the core ES 3.0 binding. The offset and length are wrapped
 * in IntPtr, and the access bits are cast to BufferAccessMask.
 */
using OpenTK.Graphics.ES30;
using GL = OpenTK.Graphics.ES30.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlMapBufferRange : IGlMapBufferRange
    {
        public System.IntPtr MapBufferRange(int target, int offset, int length, int accessMode)
        {
            return GL.MapBufferRange((BufferTarget)target, new System.IntPtr(offset), new System.IntPtr(length),
                (BufferAccessMask)accessMode);
        }

        public void UnMapBuffer(int target)
        {
            GL.UnmapBuffer((BufferTarget)target);
        }
    }
}
