/*
 * Container whose Draw skips visible children whose world-space bounds fall outside a fixed world
 * rectangle; events, updates and the rest of the lifecycle are inherited unchanged.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Graphics;

    public class CullingNode : ContainerNode
    {
        public Rectangle WorldCullRect;

        public CullingNode(Game game, int capacity = 0)
            : base(game, capacity)
        {
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<CullingNode, Rectangle>("WorldCullRect", (o, r) => o.WorldCullRect = r, o => o.WorldCullRect);
            return AbstractNode.RegisterProperties(map);
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            var nodes = SortedChildren.VisibleComponents;
            var nodeCount = nodes.Count;
            if (nodeCount > 0)
            {
                var nodeArray = nodes.Collection;
                // The integer rectangle is converted to floats once per draw for the intersection
                // test.
                var cullRect = new RectangleF(WorldCullRect.X, WorldCullRect.Y, WorldCullRect.Width, WorldCullRect.Height);
                for (var i = 0; i < nodeCount; i++)
                {
                    var node = nodeArray[i];
                    RectangleF worldNodeRect;
                    // Each child's bounds are its BoundingRect placed by its world position,
                    // origin and world transform; with WorldCullRect (0,0,100,100), a child whose
                    // world bounds are (150,0,10,10) does not intersect and is not drawn. Only
                    // direct children are tested here.
                    RectangleF.BoundingRectangle(node.TransformModel.worldPosition, node.TransformModel.origin, node.BoundingRect, node.TransformModel.worldTransform, out worldNodeRect);
                    if (RectangleF.Intersecting(ref cullRect, ref worldNodeRect))
                    {
                        node.Draw(time, renderSupport);
                    }
                }
            }

        }
    }
}
