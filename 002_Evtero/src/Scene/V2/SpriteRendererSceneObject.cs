/*
 * Draws a sprite through a supplied renderer and exposes its frame and alignments as properties.
 * Each draw sizes the renderer to the object's bounding rectangle. It then passes the world
 * position, origin, transform and colour along with the render support's quad batch.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
    public class SpriteRendererSceneObject : SceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SpriteRendererSceneObject, int>("Frame", (o, v) => o.SpriteRenderer.Frame = v, o => o.SpriteRenderer.Frame, defaultValue: 0);
            map.Register<SpriteRendererSceneObject, HAlignment>("HAlignment", (o, v) => o.SpriteRenderer.HorizontalAlignment = v, o => o.SpriteRenderer.HorizontalAlignment, HAlignment.None);
            map.Register<SpriteRendererSceneObject, VAlignment>("VAlignment", (o, v) => o.SpriteRenderer.VerticalAlignment = v, o => o.SpriteRenderer.VerticalAlignment, VAlignment.None);
            // The int-typed keys cast the integer and set the same renderer alignments as the
            // enum-typed keys.
            map.Register<SpriteRendererSceneObject, int>("HAlignment2", (o, v) => o.SpriteRenderer.HorizontalAlignment = (HAlignment)v, o => (int)o.SpriteRenderer.HorizontalAlignment, 0);
            map.Register<SpriteRendererSceneObject, int>("VAlignment2", (o, v) => o.SpriteRenderer.VerticalAlignment = (VAlignment)v, o => (int)o.SpriteRenderer.VerticalAlignment, 0);

            return SceneObject.RegisterProperties(map);
        }

        public readonly AbstractSpriteRenderer SpriteRenderer;

        public SpriteRendererSceneObject(Game game, AbstractSpriteRenderer spriteRenderer)
            : base(game)
        {
            SpriteRenderer = spriteRenderer;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
        {
            // Refreshed on every draw, so bounding-rectangle changes reach the renderer without a
            // separate update step.
            SpriteRenderer.Size = BoundingRect.Size;
            SpriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin,
                TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
        }
    }
}
