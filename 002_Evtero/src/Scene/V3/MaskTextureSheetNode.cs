/*
 * Mask node that takes its mask texture from one frame of a texture sheet. The sheet's frame array
 * is loaded once on initialization. Each Draw then copies the texture of the selected frame into
 * the mask model before the base draw, so changing Frame takes effect on the next draw.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Content;
    using Evtero.Graphics;

    public class MaskTextureSheetNode : MaskModelNode
    {
        public readonly IContentManager ContentManager;

        private TextureFrame[] _frames;
        public string TextureSheetName;

        /// <summary>
        /// Index into the sheet's frame array; it must lie from 0 to the frame count minus one.
        /// </summary>
        public int Frame;

        public MaskTextureSheetNode(Game game, IContentManager manager, int capacity = 0)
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
            map.Register<MaskTextureSheetNode, string>("TextureSheetName", (o, v) => o.TextureSheetName = v, o => o.TextureSheetName);
            map.Register<MaskTextureSheetNode, int>("Frame", (o, v) => o.Frame = v, o => o.Frame, 0);
            return MaskModelNode.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!string.IsNullOrEmpty(TextureSheetName))
            {
                var source = ContentManager.Load<TextureSheet>(TextureSheetName);
                // If the name is empty or the sheet fails to load, _frames keeps its previous
                // value and, while it is null, Draw leaves the mask texture unchanged.
                if (source != null)
                {
                    _frames = source.FrameArray;
                }
            }
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            if (_frames != null)
            {
                MaskModel.MaskTexture = _frames[Frame].Texture;
            }
            base.Draw(time, renderSupport);
        }
    }
}
