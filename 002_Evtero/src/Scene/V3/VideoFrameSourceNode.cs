/*
 * Node that shows one frame of a decoded video and republishes that frame's texture to listeners.
 * VideoFrameTextureSource is the ITextureSource exposed through TextureSource, and its SetFrame
 * raises TextureReady with the frame's texture. On each Update the node fetches frame Frame from
 * the assigned VideoDecoderFrameSource and stores it in VideoFrame. When a frame is returned, it
 * is pushed through the texture source, so subscribers get a texture on each update that yields
 * one.
 */
using System;
using Evtero.Components;
using Evtero.Models;
using Evtero.Graphics;
using Evtero.Video;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// Класс TextureSource кадра.
	/// </summary>
	public class VideoFrameTextureSource: ITextureSource
	{
		public event Action<Texture2D> TextureReady;
		
		/// <summary>
		/// Устанавливает кадр.
		/// </summary>
		/// <param name="frame">Кадр.</param>
		public void SetFrame(VideoFrame frame)
		{
			// Raised only when there are subscribers; frame must not be null, which the node's
			// Update checks before calling.
			if (TextureReady != null) TextureReady(frame.FrameTexture);
		}
	}

	/// <summary>
	/// Класс видеокадра.
	/// </summary>
	public class VideoFrameSourceNode: VideoFrameNode, ITextureSourceHolder
	{
		private readonly VideoFrameTextureSource _frameTextureSource;
		private VideoDecoderFrameSource _videoFrameSource;
		public Int32 Frame;
		
		public VideoFrameSourceNode(Game game):
			base(game)
		{
			_frameTextureSource = new VideoFrameTextureSource();
		}
		
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<VideoFrameSourceNode, Int32>(
				"Frame",
				(o, v) => o.Frame = v,
				o => o.Frame
			);
			
			return TextureRendererNode.RegisterProperties(map);
		}
		
		/// <summary>
		/// Поле чтения исходника видео.
		/// </summary>
		public VideoDecoderFrameSource VideoFrameSource
		{
			get { return _videoFrameSource; }
			set
			{
				// VideoFrame is not cleared here; the next Update replaces it with a frame from
				// the new source, or with null.
				if (_videoFrameSource != value)
				{
					_videoFrameSource = value;
					if (_videoFrameSource != null)
					{
						VideoDescription = _videoFrameSource.Description;
					}
				}
			}
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			base.Update(time, transformModel, customModels);
			// With no source, VideoFrame becomes null and is not passed to SetFrame.
			VideoFrame = _videoFrameSource != null ? _videoFrameSource.GetFrame(Frame) : null;
			if (VideoFrame != null) _frameTextureSource.SetFrame(VideoFrame);
		}

		public ITextureSource TextureSource
		{
			// The same instance for the node's whole life, so handlers attached once keep
			// receiving frames.
			get { return _frameTextureSource; }
		}
	}
}
