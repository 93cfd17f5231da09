/*
 * A layout element for single-line text. It reports the text bounds as its preferred size and
 * copies the assigned size into the text object's bounding rectangle.
 */
using Evtero.Layouts;
using Evtero.Scene.V2;

namespace Evtero.Scene.V2.Layout
{
    public class TextLayoutElement : TransformLayoutElement
    {
        public TextRendererSceneObject TextRendererSceneObject;

        protected override Size GetPrefferedSize()
        {
            // The preferred size is the line renderer's current TextBounds.
            return new Size(this.TextRendererSceneObject.TextLineRenderer.TextBounds);
        }

        protected override void OnElementRectChanged()
        {
            base.OnElementRectChanged();

            // Width and height are truncated to int when copied.
            this.TextRendererSceneObject.BoundingRect.Width = (int) this.Size.Width;
            this.TextRendererSceneObject.BoundingRect.Height = (int) this.Size.Height;
        }
    }
}
