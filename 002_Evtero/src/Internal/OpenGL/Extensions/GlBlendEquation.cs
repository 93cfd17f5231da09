/*
 * Sets separate color and alpha blend equations through the OpenGL ES 3.0 core binding, casting
 * the integer modes to its enum.
 */
using OpenTK.Graphics.ES30;
using GL = OpenTK.Graphics.ES30.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlBlendEquation : IGlBlendEquation
    {
        public void BlendEquation(int colorMode, int alphaMode)
        {
            GL.BlendEquationSeparate((BlendEquationMode)colorMode, (BlendEquationMode)alphaMode);
        }
    }
}
