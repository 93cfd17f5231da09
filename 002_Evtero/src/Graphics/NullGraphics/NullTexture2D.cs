/*
 * Texture of the null backend. Because it derives from RenderTarget2D, the same object also works
 * where a render target is expected. Every upload and context callback is an empty override, so no
 * pixel data is stored.
 */
using System;

namespace Evtero.Graphics.NullGraphics
{
    public class NullTexture2D : RenderTarget2D
    {
        public NullTexture2D(IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha)
            : base(device, format, width, height, premultipliedAlpha)
        {
        }

        protected override void OnContextReady()
        {
        }

        protected override void OnContextLost()
        {
        }

        protected override void SetDataInternal(IntPtr ptr, int level)
        {
        }

        protected override void SetSubDataInternal(IntPtr ptr, int level, int xOffset, int yOffset, int width, int height)
        {
        }
    }
}
