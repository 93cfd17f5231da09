/*
 * Drives an audio player from a scene object. Play and Stop go through the method map, and Loop
 * and the voice category through the property map. Every Update copies the combined world volume
 * into the player. A monitor wrapped around the game's frame pulse is installed as the pulser and
 * pauses and resumes the player. Deinitialization stops playback, and disposal releases the player
 * and detaches the pulse handlers.
 */
using Evtero.AudioPlayers;
using Evtero.Audio;
using Evtero.Components;
using Evtero.Models;

namespace Evtero.Scene.V2
{
    public class SoundPlayerSceneObject : SoundModelSceneObject
    {
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        protected new static MethodMap RegisterMethods(MethodMap map)
        {
            map.Register<SoundPlayerSceneObject>("Play", o => o.Play());
            map.Register<SoundPlayerSceneObject>("Stop", o => o.Stop());

            return SceneObject.RegisterMethods(map);
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SoundPlayerSceneObject, bool>("Loop", (o, v) => o.Loop = v, o => o.Loop, defaultValue: false);
            map.Register<SoundPlayerSceneObject, int>("Category", (o, v) => o.Player.VoiceCategory = (VoiceCategory)v, o => (int)o.Player.VoiceCategory, 0);

            return SoundModelSceneObject.RegisterProperties(map);
        }

        private readonly MonitorFramePulse _framePulse;
        private readonly ComponentLifeMode _mode;
        private bool _loop;

        protected SoundPlayerSceneObject(Game game, AbstractPlayer player, ComponentLifeMode mode)
            : base(game)
        {
            Player = player;
            _mode = mode;
            // The monitor's pause and resume events are forwarded to the player, so playback
            // follows the frame pulse while it is monitored.
            _framePulse = new MonitorFramePulse(game.FramePulse);

            _framePulse.PausePulsate += OnPausePulse;
            _framePulse.ResumePulsate += OnResumePulse;

            Pulser = _framePulse;
        }

        public readonly AbstractPlayer Player;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        public bool Loop
        {
            get { return _loop; }
            set
            {
                // Pushed to the player and also cached, since the getter reads only the cached
                // field.
                Player.Looping = value;
                _loop = value;
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
        {
            base.Update(time, transformModel, colorModel, customModels);

            Player.Volume = SoundModel.WorldVolume;
        }

        public void Play()
        {
            // Does nothing before initialization. Only in Active mode is the frame pulse monitor
            // started before playing.
            if (IsInitialized)
            {
                if (_mode == ComponentLifeMode.Active)
                {
                    _framePulse.StartMonitor();
                }
                Player.Play();
            }
        }

        public void Stop()
        {
            // Unlike Play, runs in any state and always stops the monitor as well.
            Player.Stop();
            _framePulse.StopMonitor();
        }

        private void OnPausePulse()
        {
            Player.Pause();
        }

        private void OnResumePulse()
        {
            Player.Resume();
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            // Called after the base steps, so playback ends whenever the object is deinitialized.
            Stop();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Player.Dispose();
            _framePulse.PausePulsate -= OnPausePulse;
            _framePulse.ResumePulsate -= OnResumePulse;
        }
    }
}
