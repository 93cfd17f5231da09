/*
 * Render target of the null backend. It adds nothing to NullTexture2D, which already derives from
 * RenderTarget2D and ignores all data.
 */
namespace Evtero.Graphics.NullGraphics
{
    public class NullRenderTarget2D : NullTexture2D
    {
        public NullRenderTarget2D(IGraphicsDevice device, SurfaceFormat format, int width, int height,
            bool premultipliedAlpha) : base(device, format, width, height, premultipliedAlpha)
        {
        }
    }
}
