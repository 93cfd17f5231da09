/*
 * Streams audio from a named content stream. Initialization opens the stream, gets a decoder from
 * the game's audio decoder provider, and hands it to the StreamingPlayer created by the
 * constructor. Deinitialization runs the base steps, which stop playback, before disposing the
 * decoder.
 */
using System.Text;
using Evtero.AudioPlayers;
using Evtero.Audio;
using Evtero.Components;
using Evtero.Content;
using Evtero.Media;

namespace Evtero.Scene.V2
{
    public class StreamingSceneObject : SoundPlayerSceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<StreamingSceneObject, string>("SoundName", (o, v) => o.SoundName = v, o => o.SoundName, null);

            return SoundPlayerSceneObject.RegisterProperties(map);
        }

        public readonly IContentManager ContentManager;
        private IAudioDecoder _decoder;
        public string SoundName;

        public StreamingSceneObject(Game game, IContentManager contentManager, ComponentLifeMode mode)
            : base(game, new StreamingPlayer(game.AudioSupport, game.Platform.GameThreadEnvironment, 3, 48000), mode)
        {
            ContentManager = contentManager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public StreamingPlayer StreamingPlayer
        {
            get { return Player as StreamingPlayer; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!string.IsNullOrEmpty(SoundName))
            {
                var stream = ContentManager.OpenStream(SoundName);

                if (stream != null)
                {
                    var provider = Game.MediaProviders.GetProvider<IAudioDecoderProvider>();
                    _decoder = provider.GetAudioDecoder(stream);
                    // When no decoder is returned, nothing holds the stream, so it is disposed
                    // here. The player's decoder is still assigned and becomes null.
                    if (_decoder == null)
                    {
                        stream.Dispose();
                    }
                    StreamingPlayer.Decoder = _decoder;
                }
            }
        }

        protected override void OnDeinitialize()
        {
            // The base call stops the player first, so playback has ended before its decoder is
            // disposed.
            base.OnDeinitialize();
            if (_decoder != null)
            {
                _decoder.Dispose();
            }
        }
    }
}
