/*
 * Decodes one named video and shares its frames with any number of VideoFrameSceneObject outputs.
 * At initialization it opens the content stream, asks the game's media providers for a video
 * decoder and wraps the decoder in a frame source. It then pushes the source's description to the
 * outputs already registered. On each update every output receives the frame selected by Frame. If
 * the name is empty, the stream is null or no decoder is returned, no source exists and Update
 * leaves the outputs untouched.
 */
using System.Collections.Generic;
using Evtero.Models;
using Evtero.Video;
using Evtero.Media;
using Evtero.Components;
using Evtero.Content;

namespace Evtero.Scene.V2
{
    public class VideoSharingSceneObject : SceneObject
    {
        private readonly List<VideoFrameSceneObject> _outputs;
        private VideoDecoderFrameSource _videoFrameSource;

        public readonly IContentManager ContentManager;
        public string VideoName;
        /// <summary>
        /// Frame is not in the property map, so it is set directly on the object; each update reads
        /// whatever value it holds then.
        /// </summary>
        public int Frame;

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public VideoSharingSceneObject(Game game, IContentManager manager)
            : base(game)
        {
            // The 10 is only the list's starting capacity and not a limit on outputs.
            _outputs = new List<VideoFrameSceneObject>(10);
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // The registration is typed as this class.
            map.Register<VideoSharingSceneObject, string>("VideoName",
                                                         (o, v) => o.VideoName = v,
                                                         (o) => o.VideoName);

            return SceneObject.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!string.IsNullOrEmpty(VideoName))
            {
                var stream = ContentManager.OpenStream(VideoName);

                if (stream != null)
                {
                    var provider = this.Game.MediaProviders.GetProvider<IVideoDecoderProvider>();
                    var decoder = provider.GetVideoDecoder(stream);

                    if (decoder != null)
                    {
                        _videoFrameSource = new VideoDecoderFrameSource(GraphicsDevice, decoder);

                        for (int i = 0; i < _outputs.Count; i++)
                            _outputs[i].VideoDescription = _videoFrameSource.Description;
                    }
                }
            }
        }

        protected override void OnDeinitialize()
        {
            if (_videoFrameSource != null)
                _videoFrameSource.Dispose();

            base.OnDeinitialize();
        }

        public void AddOutput(VideoFrameSceneObject sceneObject)
        {
            // Outputs added before initialization get their description when OnInitialize creates
            // the source. Outputs added afterwards get it here, immediately.
            if (IsInitialized && _videoFrameSource != null)
                sceneObject.VideoDescription = _videoFrameSource.Description;

            _outputs.Add(sceneObject);
        }

        public void RemoveOutput(VideoFrameSceneObject sceneObject)
        {
            _outputs.Remove(sceneObject);
        }

        public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
        {
            base.Update(time, transformModel, colorModel, customModels);

            if (_videoFrameSource != null)
            {
                for (int i = 0; i < _outputs.Count; i++)
                {
                    var scene = _outputs[i];

                    // GetFrame is called once per output with the same Frame value, and the result
                    // is assigned to that output's VideoFrame.
                    scene.VideoFrame = _videoFrameSource.GetFrame(Frame);
                }
            }
        }
    }
}
