/*
 * Mask node whose mask texture comes from a frame of a video. On initialization it opens the named
 * stream, asks the game's video decoder provider for a decoder and wraps it in a frame source.
 * Each Update, after the base update, fetches the frame numbered Frame and puts its texture into
 * the mask model. Deinitialization disposes the frame source.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Content;
    using Evtero.Graphics;
    using Evtero.Media;
    using Evtero.Models;
    using Evtero.Video;

    public class MaskVideoFrameNode : MaskModelNode
    {
        public readonly IContentManager ContentManager;
        private VideoDecoderFrameSource _videoFrameSource;

        public string VideoName;
        /// <summary>
        /// Frame number passed to the frame source each Update; this node never advances it.
        /// </summary>
        public int Frame;

        public MaskVideoFrameNode(Game game, IContentManager manager, int capacity = 0)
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
            map.Register<MaskVideoFrameNode, int>("Frame", (o, v) => o.Frame = v, o => o.Frame, 0);
            map.Register<MaskVideoFrameNode, string>("VideoName", (o, v) => o.VideoName = v, o => o.VideoName);
            return MaskModelNode.RegisterProperties(map);
        }

        public VideoDecoderFrameSource VideoFrameSource
        {
            get { return this._videoFrameSource; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!string.IsNullOrEmpty(this.VideoName))
            {
                var stream = ContentManager.OpenStream(this.VideoName);
                // A missing stream or a decoder the provider cannot create leaves the frame source
                // null, and Update then never changes the mask texture.
                if (stream != null)
                {
                    var videoProvider = this.Game.MediaProviders.GetProvider<IVideoDecoderProvider>();
                    var decoder = videoProvider.GetVideoDecoder(stream);
                    if (decoder != null)
                    {
                        this._videoFrameSource = new VideoDecoderFrameSource(GraphicsDevice, decoder);
                    }
                }
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            if (_videoFrameSource != null)
            {
                _videoFrameSource.Dispose();
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            // Because the base update runs first, the mask's world parameters are computed before
            // the texture is swapped, and the new texture is in place for the following Draw.
            base.Update(time, transformModel, customModels);
            if (this._videoFrameSource != null)
            {
                var frame = this._videoFrameSource.GetFrame(Frame);
                // When no frame is returned the previous mask texture stays in place.
                if (frame != null)
                {
                    MaskModel.MaskTexture = frame.FrameTexture;
                }
            }
        }
    }
}
