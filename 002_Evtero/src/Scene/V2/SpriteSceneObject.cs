/*
 * Draws a sprite frame sheet loaded by name, using a SpriteRenderer created by the constructor. On
 * top of the base renderer keys it exposes the sheet name and the renderer's stretch mode and
 * stretch direction, each in enum and int form. The sheet is loaded during initialization, after
 * the base initialization, and only when a name is set.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Renderers;
using Evtero.Graphics;

namespace Evtero.Scene.V2
{
    public class SpriteSceneObject : SpriteRendererSceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SpriteSceneObject, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName, null);
            map.Register<SpriteSceneObject, StretchMode>("DimensionSource", (o, v) => o.NormalSpriteRenderer.StretchMode = v, o => o.NormalSpriteRenderer.StretchMode, defaultValue: StretchMode.None);
            map.Register<SpriteSceneObject, StretchDirection>("DimensionSourceScale", (o, v) => o.NormalSpriteRenderer.StretchDirection = v, o => o.NormalSpriteRenderer.StretchDirection, StretchDirection.Both);
            // The int forms default to 0 while the enum forms default to None and Both; both forms
            // reach the same renderer properties.
            map.Register<SpriteSceneObject, int>("DimensionSource2", (o, v) => o.NormalSpriteRenderer.StretchMode = (StretchMode)v, o => (int)o.NormalSpriteRenderer.StretchMode, defaultValue: 0);
            map.Register<SpriteSceneObject, int>("DimensionSourceScale2", (o, v) => o.NormalSpriteRenderer.StretchDirection = (StretchDirection)v, o => (int)o.NormalSpriteRenderer.StretchDirection, defaultValue: 0);

            return SpriteRendererSceneObject.RegisterProperties(map);
        }

        public readonly IContentManager ContentManager;
        public string SpriteName;

        public SpriteSceneObject(Game game, IContentManager manager)
            : base(game, new SpriteRenderer())
        {
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public SpriteRenderer NormalSpriteRenderer
        {
            // The hard cast succeeds because the constructor always passes a SpriteRenderer.
            get { return (SpriteRenderer)SpriteRenderer; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // With a null or empty name nothing is loaded and the renderer keeps whatever sheet it
            // already had.
            if (!string.IsNullOrEmpty(SpriteName))
            {
                SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
            }
        }
    }
}
