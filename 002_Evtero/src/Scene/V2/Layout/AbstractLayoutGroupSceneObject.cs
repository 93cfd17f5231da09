/*
 * Binds an AbstractLayoutGroup to a scene object and, whenever the group reports itself dirty,
 * lays the group out inside the object's bounding rectangle before the scene object's own update
 * runs.
 */
using Evtero.Layouts;
using Evtero.Layouts.Elements;
using Evtero.Layouts.Segments;

namespace Evtero.Scene.V2.Layout
{
    public abstract class AbstractLayoutGroupSceneObject : SceneObject, ILayoutElementHolder
    {
        public readonly AbstractLayoutGroup AbstractLayoutGroup;

        protected AbstractLayoutGroupSceneObject(Game game, AbstractLayoutGroup abstractLayoutGroup) : base(game)
        {
            this.AbstractLayoutGroup = abstractLayoutGroup;
        }

        public void UpdateLayout()
        {
            AbstractLayoutGroup.UpdateElementInfo();
            // UpdateElementInfo runs first so the group's element data is current before its
            // rectangle is set from BoundingRect's position and size.
            AbstractLayoutGroup.SetElementRect(BoundingRect.Position, new SizeF(BoundingRect.Size));
        }

        public override void Update(GameTime time, Models.TransformModel transformModel, Models.ColorCorrectionModel colorModel, Models.AbstractModel[] customModels)
        {
            if (AbstractLayoutGroup.Dirty)
            {
                UpdateLayout();
                AbstractLayoutGroup.Dirty = false;
            }

            base.Update(time, transformModel, colorModel, customModels);
        }

        public ILayoutElement LayoutElementInterface
        {
            get { return AbstractLayoutGroup; }
        }
    }
}
