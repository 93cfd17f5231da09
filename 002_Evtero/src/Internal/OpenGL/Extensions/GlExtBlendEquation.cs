/*
 * Sets blend equations through the ES 2.0 binding, falling back to a single equation for the
 * MinMode and MaxMode values.
 */
using OpenTK.Graphics.ES20;
using GL = OpenTK.Graphics.ES20.GL;

namespace Evtero.Internal.OpenGL.Extensions
{
    internal class GlExtBlendEquation : IGlBlendEquation
    {
        private const int MinMode = 0x8007;
        private const int MaxMode = 0x8008;

        public void BlendEquation(int colorMode, int alphaMode)
        {
            // For these two modes one equation is applied to both color and alpha, and alphaMode
            // is ignored.
            if (colorMode == MinMode || colorMode == MaxMode)
            {
                GL.BlendEquation((BlendEquationMode)colorMode);
            }
            else
            {
                GL.BlendEquationSeparate((BlendEquationMode)colorMode, (BlendEquationMode)alphaMode);
            }
        }
    }
}
