/*
 * Wraps an audio player as a scene node. Script-visible properties and the Play and Stop methods
 * drive the player, and each Update refreshes the player's volume from the world sound model. A
 * frame-pulse monitor pauses and resumes playback through its events. The monitor is added to the
 * game's pulser pass on every Update and removed on deinitialize, which also stops playback.
 */
using Evtero.AudioPlayers;
using Evtero.Components;
using Evtero.Models;

namespace Evtero.Scene.V3
{
	public class SoundPlayerNode : AbstractNode
	{
		private readonly MonitorFramePulse _framePulse;
		/// <summary>
		/// Only ComponentLifeMode.Node makes Play start the pulse monitor; in any other mode Play
		/// skips StartMonitor.
		/// </summary>
		private readonly ComponentLifeMode _mode;

		public readonly SoundModel SoundModel;
		public readonly AbstractPlayer Player;

		protected SoundPlayerNode(Game game, AbstractPlayer player, ComponentLifeMode mode)
			: base(game)
		{
			Player = player;
			SoundModel = new SoundModel();
			_mode = mode;

			_framePulse = new MonitorFramePulse(game.FramePulse);
			_framePulse.PausePulsate += OnPausePulse;
			_framePulse.ResumePulsate += OnResumePulse;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public readonly static MethodMap MethodMap = RegisterMethods(new MethodMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public override MethodMap GetMethodMap()
		{
			return MethodMap;
		}

		protected static MethodMap RegisterMethods(MethodMap map)
		{
			map.Register<SoundPlayerNode>("Play", (o) => o.Play());
			map.Register<SoundPlayerNode>("Stop", (o) => o.Stop());
			// Each registration chains into AbstractNode's, so the map also carries the inherited
			// entries.
			return AbstractNode.RegisterMethods(map);
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<SoundPlayerNode, bool>("Loop", (o, v) => o.Player.Looping = v, (o) => o.Player.Looping, false);
			map.Register<SoundPlayerNode, float>("Volume", (o, v) => o.SoundModel.Volume = v, (o) => o.SoundModel.Volume, 1.0f);
			map.Register<SoundPlayerNode, int>("Category", (o, v) => o.Player.VoiceCategory = (Audio.VoiceCategory)v, (o) => (int)o.Player.VoiceCategory, 0);
			return AbstractNode.RegisterProperties(map);
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			base.Update(time, transformModel, customModels);

			Game.PulserPass.Add(_framePulse);

			// When there is no parent sound model in the slot SoundModel.IntType,
			// SoundModel.Identity is used before the world volume is computed.
			SoundModel.CalculateWorldParams((SoundModel)customModels[SoundModel.IntType] ?? SoundModel.Identity);
			Player.Volume = SoundModel.WorldVolume;
		}

		public void Play()
		{
			if (_mode == ComponentLifeMode.Node)
				_framePulse.StartMonitor();

			Player.Play();
		}

		public void Stop()
		{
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
			Game.PulserPass.Remove(_framePulse);
			// The pulse is taken out of the pass before Stop halts both the player and the
			// monitor.
			Stop();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				Player.Dispose();

				// Unsubscribing only on managed disposal drops the pulse's references to this
				// node's handlers.
				_framePulse.PausePulsate -= OnPausePulse;
				_framePulse.ResumePulsate -= OnResumePulse;
			}
		}
	}
}
