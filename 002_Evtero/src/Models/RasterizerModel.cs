/*
 * Keeps a local scissor rectangle, converts it to a world-space bounding rectangle using a
 * TransformModel, and then maps that into viewport pixels on a rasterizer description. Calculate
 * must run before ApplyToDescription for WorldScissor to reflect the current scissor.
 */
using Evtero.Graphics;
using Evtero.Graphics.States;
using Evtero.Utils;

namespace Evtero.Models
{
    public class RasterizerModel
    {
        private Rectangle _scissor;
        public RectangleF WorldScissor;
        public bool ScissorEnable;
        public bool Dirty;

        public RasterizerModel()
        {
            this.Dirty = true;
        }

        public Rectangle Scissor
        {
            get
            {
                return this._scissor;
            }
            set
            {
                this._scissor = value;
                this.Dirty = true;
            }
        }

        public void Calculate(TransformModel model)
        {
            // Only the lowest bit of the transform's WorldDirty is checked here.
            byte worldDirty = (byte)(model.WorldDirty & 1);

            if (this.Dirty || worldDirty != 0)
            {
                RectangleF.BoundingRectangle(
                    ref model.worldPosition, ref model.origin, ref this._scissor, ref model.worldTransform, out this.WorldScissor);
            }

            // Dirty is cleared whether or not a recompute happened.
            this.Dirty = false;
        }

        /// <summary>
        /// For example, projection X 100 and width 200 with viewport width 400 and left 0 give
        /// scaleX 2. A world scissor at X 150 with width 50 then becomes X Round(50×2)=100 and
        /// width 100. Positions are rounded, while sizes are truncated by the int cast.
        /// </summary>
        public void ApplyToDescription(RectangleF projection, ref RasterizerContextDescription description)
        {
            RectangleF scissor = this.WorldScissor;
            scissor.X -= projection.X;
            scissor.Y -= projection.Y;

            ViewPort viewPort = description.ViewPort;
            float scaleX = viewPort.Width / projection.Width;
            float scaleY = viewPort.Height / projection.Height;

            description.Scissor = new Rectangle(
                MathHelper.Round(scissor.X * scaleX + viewPort.Left), MathHelper.Round(scissor.Y * scaleY + viewPort.Top), (int)((scissor.Width) * scaleX), (int)((scissor.Height) * scaleY));
            description.ScissorTestEnable = this.ScissorEnable;
        }
    }
}
