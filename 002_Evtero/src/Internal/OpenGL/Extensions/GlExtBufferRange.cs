/*
 * Maps a buffer range through the EXT entry point and unmaps it through the OES entry point of the
 * ES 2.0 binding. Offset and length are widened to IntPtr.
 */
using OpenTK.Graphics.ES20;
using GL = OpenTK.Graphics.ES20.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlExtBufferRange : IGlMapBufferRange
    {
        public System.IntPtr MapBufferRange(int target, int offset, int length, int accessMode)
        {
            return GL.Ext.MapBufferRange((All)target, new System.IntPtr(offset), new System.IntPtr(length), accessMode);
        }

        public void UnMapBuffer(int target)
        {
            GL.Oes.UnmapBuffer((All)target);
        }
    }
}
