/*
 * Converts top-left-origin scissor and viewport rectangles into bottom-left-origin rectangles by
 * flipping Y against the target height. Its vertical scale stays at 1.
 */
using System;
using Evtero.Graphics;
using Evtero.Internal.OpenGL.Extensions;
using OpenTK.Graphics.ES20;

using Rectangle = OpenTK.Math.Rectangle;

namespace Evtero.Internal.OpenGL
{
    public class OpenGlFrameBufferView : OpenGlAbstractTargetView
    {
        public OpenGlFrameBufferView(int frameBufferId, int width, int height) : base(frameBufferId, width, height)
        {
        }

        public override Rectangle ConvertScissor(Rectangle scissor)
        {
            // Y is measured from the bottom. Example: Height 600, Top 100, Height 50 gives y = 600
            // - 100 - 50 = 450.
            int y = Height - scissor.Top - scissor.Height;
            return new Rectangle(scissor.Left, y, scissor.Width, scissor.Height);
        }

        public override OpenTK.Math.Rectangle ConvertViewPort(ViewPort viewport)
        {
            return new Rectangle(viewport.Left, Height - viewport.Top - viewport.Height, viewport.Width, viewport.Height);
        }

        public override float VerticalScale
        {
            get { return 1.0f; }
        }
    }
}
