/*
 * Sound node whose player streams audio decoded from a named content stream. On initialize it
 * opens the stream, asks the game's media providers for an audio decoder and hands it to the
 * StreamingPlayer. On deinitialize it disposes that decoder.
 */
using System;
using Evtero.AudioPlayers;
using Evtero.Audio;
using Evtero.Content;
using Evtero.Components;
using Evtero.Media;

namespace Evtero.Scene.V3
{
	public class StreamingNode : SoundPlayerNode
	{
		public readonly IContentManager ContentManager;
		
		public string SoundName;
		
		private IAudioDecoder _decoder;

		public StreamingNode(Game game, IContentManager contentManager, ComponentLifeMode mode)
			: base(game, new StreamingPlayer(game.AudioSupport, game.Platform.GameThreadEnvironment, 3, 48000), mode)
		{
			ContentManager = contentManager;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<StreamingNode, string>("SoundName", (o, v) => o.SoundName = v, o => o.SoundName);
			return SoundPlayerNode.RegisterProperties(map);
		}

		public StreamingPlayer StreamingPlayer
		{
			get { return Player as StreamingPlayer; }
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (!String.IsNullOrEmpty(SoundName))
			{
				var stream = ContentManager.OpenStream(SoundName);
				if (stream != null)
				{
					var decoderProvider = Game.MediaProviders.GetProvider<IAudioDecoderProvider>();
					_decoder = decoderProvider.GetAudioDecoder(stream);
					// When no decoder fits the stream, the stream is disposed here and the
					// player's Decoder is set to null.
					if (_decoder == null)
						stream.Dispose();
					StreamingPlayer.Decoder = _decoder;
				}
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			if (_decoder != null)
				_decoder.Dispose();
		}
	}
}
