/*
 * Sets separate color and alpha blend equations through the OpenGL ES 2.0 binding, casting both
 * integer modes to BlendEquationMode.
 */
using OpenTK.Graphics.ES20;
using GL = OpenTK.Graphics.ES20.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlEsBlendEquation : IGlBlendEquation
    {
        public void BlendEquation(int colorMode, int alphaMode)
        {
            GL.BlendEquationSeparate((BlendEquationMode)colorMode, (BlendEquationMode)alphaMode);
        }
    }
}
