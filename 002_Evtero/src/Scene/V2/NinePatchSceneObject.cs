/*
 * Sprite scene object whose renderer is a NinePatchRenderer, with its frame sheet loaded by name
 * from an IContentManager during initialization.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
    public class NinePatchSceneObject : SpriteRendererSceneObject
    {
        public readonly IContentManager ContentManager;

        public string SpriteName;

        /// <summary>
        /// The base receives a NinePatchRenderer here, and the cast in the NinePatchRenderer
        /// property relies on that.
        /// </summary>
        public NinePatchSceneObject(Game game, IContentManager manager)
            : base(game, new NinePatchRenderer())
        {
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<NinePatchSceneObject, string>(
                "SpriteName",
                (o, v) => o.SpriteName = v,
                (o) => o.SpriteName);
            // Appends the sprite renderer properties after SpriteName in the same map.
            return SpriteRendererSceneObject.RegisterProperties(map);
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public NinePatchRenderer NinePatchRenderer
        {
            get { return (NinePatchRenderer) SpriteRenderer; }
        }

        /// <summary>
        /// Loads the sheet only when SpriteName is set. Otherwise the renderer keeps whatever sheet
        /// it already had.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!string.IsNullOrEmpty(SpriteName))
            {
                SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
            }
        }
    }
}
