/*
 * A layout element that takes its preferred size from the current sprite frame and writes the size
 * it is assigned back into the sprite's bounding rectangle.
 */
using Evtero.Layouts;
using Evtero.Scene.V2;

namespace Evtero.Scene.V2.Layout
{
    public class SpriteLayoutElement : TransformLayoutElement
    {
        public SpriteRendererSceneObject SpriteRendererSceneObject; 

        protected override Size GetPrefferedSize()
        {
            var renderer = this.SpriteRendererSceneObject.SpriteRenderer;
            var sheet = renderer.SpriteFrameSheet;
            // With no sprite sheet the preferred size is Size.Empty. Otherwise the renderer's
            // current frame index selects the frame.
            return sheet?.FrameArray[renderer.Frame].Dimension ?? Evtero.Size.Empty;
        }

        protected override void OnElementRectChanged()
        {
            base.OnElementRectChanged();

            // The sizes are truncated to int for the bounding rectangle, so a width of 12.7
            // becomes 12.
            this.SpriteRendererSceneObject.BoundingRect.Width = (int) this.Size.Width;
            this.SpriteRendererSceneObject.BoundingRect.Height = (int) this.Size.Height;
        }
    }
}
