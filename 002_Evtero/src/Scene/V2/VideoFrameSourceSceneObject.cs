/*
 * Scene object that shows one frame of a decoded video, with the frame chosen by the Frame field.
 * Each Update asks the assigned VideoDecoderFrameSource for frame Frame and stores the result in
 * VideoFrame. A handler on the graphics device's GraphicsContextualReady event repeats that fetch
 * while the root is in game. Assigning a different source clears VideoFrame and copies the
 * source's description into VideoDescription, and Dispose unhooks the device handler.
 */
using Evtero.Components;
using Evtero.Models;
using Evtero.Video;

namespace Evtero.Scene.V2
{
	/// <summary>
	/// Класс видеокадра.
	/// </summary>
	public class VideoFrameSourceSceneObject: VideoFrameSceneObject
	{
		/// <summary>
		/// Built once for the type: registers Frame, then adds the properties from
		/// TextureRendererSceneObject.RegisterProperties.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		
		private VideoDecoderFrameSource _videoFrameSource;
		public int Frame;
		
		public VideoFrameSourceSceneObject(Game game):
			base(game)
		{
			GraphicsDevice.GraphicsContextualReady += GraphicsDevice_GraphicsContextualReady;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<VideoFrameSourceSceneObject, int>(
				"Frame",
				(o, v) => o.Frame = v,
				o => o.Frame
			);
			
			return TextureRendererSceneObject.RegisterProperties(map);
		}

		void GraphicsDevice_GraphicsContextualReady()
		{
			// Refetches the current frame when the device reports its context ready, but only
			// while the root is in game and a source is set.
			if (Root.InGame() && _videoFrameSource != null)
			{
				VideoFrame = _videoFrameSource.GetFrame(Frame);
			}
		}
		
		/// <summary>
		/// Поле чтения исходника видео.
		/// </summary>
		public VideoDecoderFrameSource VideoFrameSource
		{
			get { return _videoFrameSource; }
			set
			{
				if (_videoFrameSource != value)
				{
					// The old frame came from the previous source, so it is dropped before the
					// swap; assigning null leaves VideoDescription unchanged.
					VideoFrame = null;
					_videoFrameSource = value;
					if (_videoFrameSource != null)
					{
						VideoDescription = _videoFrameSource.Description;
					}
				}
			}
		}

		public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorCorrection, AbstractModel[] customModels)
		{
			base.Update(time, transformModel, colorCorrection, customModels);
			if (_videoFrameSource != null)
			{
				VideoFrame = _videoFrameSource.GetFrame(Frame);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The constructor subscribed to an event on the device; without this
				// unsubscription the device would keep this object reachable and keep calling its
				// handler.
				GraphicsDevice.GraphicsContextualReady -= GraphicsDevice_GraphicsContextualReady;
			}
			base.Dispose(disposing);
		}
	}
}
