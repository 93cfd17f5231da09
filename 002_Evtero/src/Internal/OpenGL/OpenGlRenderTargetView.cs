/*
 * Passes scissor and viewport rectangles through without the Y flip the framebuffer view applies.
 * It reports a vertical scale of -1 where the framebuffer view reports 1.
 */
using System;
using Evtero.Graphics;
using Evtero.Internal.OpenGL.Extensions;
using OpenTK.Graphics.ES20;

using Rectangle = OpenTK.Math.Rectangle;

namespace Evtero.Internal.OpenGL
{
    public class OpenGlRenderTargetView : OpenGlAbstractTargetView
    {
        public OpenGlRenderTargetView(int frameBufferId, int width, int height) : base(frameBufferId, width, height)
        {
        }

        public override Rectangle ConvertScissor(Rectangle scissor)
        {
            return scissor;
        }

        public override OpenTK.Math.Rectangle ConvertViewPort(ViewPort viewport)
        {
            return new Rectangle(viewport.Left, viewport.Top, viewport.Width, viewport.Height);
        }

        public override float VerticalScale
        {
            get { return -1.0f; }
        }
    }
}
