/*
 * A container that draws only those visible children whose transformed bounds intersect a fixed
 * world-space rectangle. Each child's BoundingRect is projected through its world position, origin
 * and world transform to a bounding rectangle, then tested against WorldCullRect. Children outside
 * the rectangle are skipped for that draw and are not changed in any other way.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;

namespace Evtero.Scene.V2
{
    public class CullingSceneObject : SceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public Rectangle WorldCullRect;

        public CullingSceneObject(Game game) : base(game)
        {
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<CullingSceneObject, Rectangle>(
                "WorldCullRect",
                (o, r) => o.WorldCullRect = r,
                o => o.WorldCullRect);
            
            return SceneObject.RegisterProperties(map);
        }

        protected override void DrawInOrder(GameTime time, RenderSupport renderSupport)
        {
            var sortedComponents = SortedChildren.VisibleComponents;
            if (sortedComponents.Count > 0)
            {
                SceneObject[] childDrawOrder = sortedComponents.Collection;

                // Converted once per draw; WorldCullRect is used as given in world coordinates and
                // is not passed through this object's own transform.
                RectangleF cullRect = new RectangleF(
                    WorldCullRect.X,
                    WorldCullRect.Y,
                    WorldCullRect.Width,
                    WorldCullRect.Height);

                // The loop is bounded by the visible count rather than the array length, and
                // drawing follows the sorted order.
                for (int i = 0; i < sortedComponents.Count; i++)
                {
                    SceneObject child = childDrawOrder[i];

                    RectangleF boundingRect;
                    RectangleF.BoundingRectangle(
                        child.TransformModel.worldPosition,
                        child.TransformModel.origin,
                        child.BoundingRect,
                        child.TransformModel.worldTransform,
                        out boundingRect);

                    if (RectangleF.Intersecting(ref cullRect, ref boundingRect))
                        child.Draw(time, renderSupport);
                }
            }
        }
    }
}
