/*
 * Mask node whose mask texture is loaded by name from a content manager when the node initializes
 * and cleared when it deinitializes.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Content;
    using Evtero.Graphics;

    public class MaskTextureNode : MaskModelNode
    {
        public readonly IContentManager ContentManager;

        /// <summary>
        /// Read only in OnInitialize, so it must be set before initialization; later changes take
        /// effect on the next initialization.
        /// </summary>
        public string TextureName;

        public MaskTextureNode(Game game, IContentManager manager, int capacity = 0)
            : base(game, capacity)
        {
            this.ContentManager = manager;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MaskTextureNode, string>("TextureName", (o, v) => o.TextureName = v, o => o.TextureName);
            return MaskModelNode.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // With a null or empty name no texture is loaded and the mask texture keeps whatever
            // value it had.
            if (!string.IsNullOrEmpty(TextureName))
            {
                MaskModel.MaskTexture = ContentManager.Load<Texture2D>(TextureName);
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            MaskModel.MaskTexture = null;
        }
    }
}
