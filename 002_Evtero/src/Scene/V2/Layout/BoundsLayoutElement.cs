/*
 * Layout element whose real size comes from an attached SceneObject's bounding rectangle, or
 * Size.Empty when none is set, and which moves its transform origin to that rectangle's position
 * whenever its layout rectangle changes.
 */
using Evtero.Layouts;

namespace Evtero.Scene.V2.Layout
{


    public class BoundsLayoutElement : FitterLayoutElement
    {
        public SceneObject SceneObject;
        
        protected override Size GetRealSize()
        {
            if (SceneObject != null)
            {
                return SceneObject.BoundingRect.Size;
            }

            return Evtero.Size.Empty;
        }

        protected override void OnElementRectChanged()
        {
            if (SceneObject != null)
            {
                TransformModel.origin = SceneObject.BoundingRect.Position;
            }

            base.OnElementRectChanged();
        }
    }
}
