/*
 * Plays a named video content item as this object's frame source. On initialization it opens
 * VideoName through the content manager and asks the game's video decoder provider for a decoder
 * for that stream. It wraps the decoder in a decoder-backed frame source and hands it to the base
 * class through VideoFrameSource. Deinitialization disposes that source before the base teardown
 * runs. VideoName must be set before initialization, either directly or through the "VideoName"
 * entry in the property map.
 */
namespace Evtero.Scene.V2 {
    using Evtero;
    using Evtero.Components;
    using Evtero.Content;
    using Evtero.Graphics;
    using Evtero.Media;
    using Evtero.Utils;
    using Evtero.Video;
    using OpenTK;
    using System;


    public class VideoSpriteSceneObject : VideoFrameSourceSceneObject {
        /// <summary>
        /// Kept so OnDeinitialize can dispose it; stays null when the name is empty, the stream
        /// cannot be opened or no decoder is returned.
        /// </summary>
        private VideoDecoderFrameSource _videoFrameSource;


        [WeakReference(false)]
        public readonly IContentManager ContentManager;
        public string VideoName;


        public VideoSpriteSceneObject(Game game, IContentManager manager)
            : base(game) {
            ContentManager = manager;
        }


        #region PropertyMap

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap() {
            return PropertyMap;
        }


        protected static PropertyMap RegisterProperties(PropertyMap map) {
            map.Register<VideoSpriteSceneObject, String>("VideoName",
                (o, v) => o.VideoName = v,
                o => o.VideoName);
            // This class's entry is added first, then the base registration is chained, so one map
            // carries both own and inherited properties.
            return VideoFrameSourceSceneObject.RegisterProperties(map);
        }

        #endregion


        #region SceneObject

        protected override void OnInitialize() {
            base.OnInitialize();
            // A missing name, stream or decoder leaves VideoFrameSource unset without raising an
            // error.
            if (!String.IsNullOrEmpty(VideoName)) {
                var stream = ContentManager.OpenStream(VideoName);
                if (stream != null) {
                    var videoProvider = Game.MediaProviders.GetProvider<IVideoDecoderProvider>();
                    var videoDecoder = videoProvider.GetVideoDecoder(stream);
                    if (videoDecoder != null) {
                        _videoFrameSource = new VideoDecoderFrameSource(GraphicsDevice, videoDecoder);
                        VideoFrameSource = _videoFrameSource;
                    }
                }
            }
        }


        protected override void OnDeinitialize() {
            // The source is disposed before base teardown, while the base still holds it as its
            // frame source.
            if (_videoFrameSource != null) {
                _videoFrameSource.Dispose();
            }
            base.OnDeinitialize();
        }

        #endregion
    }
}
