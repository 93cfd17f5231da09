/*
 * Plays a video file as a node. At initialization, it opens VideoName through the content manager
 * and asks the game's IVideoDecoderProvider for a decoder. It then wraps that decoder in a
 * VideoDecoderFrameSource and assigns it as VideoFrameSource. Deinitialization disposes that
 * source.
 */
using System.IO;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene;
using Evtero.Video;
using Evtero.Graphics;
using Evtero.Components;
using Evtero.Content;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// 用视频的整个画面作为纹理来渲染的节点
	/// </summary>
	public class VideoSpriteNode : VideoFrameSourceNode
	{
		/// <summary>
		/// 视频解码器帧源
		/// </summary>
		VideoDecoderFrameSource _videoFrameSource;
		/// <summary>
		/// 内容管理器
		/// </summary>
		public readonly Evtero.Content.IContentManager ContentManager;
		/// <summary>
		/// 视频文件名字
		/// </summary>
		public string VideoName;

		/// <summary>
		/// 构造函数
		/// </summary>
		public VideoSpriteNode(Game game, Evtero.Content.IContentManager manager)
			: base(game)
		{
			ContentManager = manager;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<VideoSpriteNode, string>("VideoName",
				(o, v) => o.VideoName = v,
				o => o.VideoName, default(string));

			return VideoFrameSourceNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// A null or empty name creates no frame source.
			if (!string.IsNullOrEmpty(VideoName))
			{
				Stream stream = ContentManager.OpenStream(VideoName);
				if (stream != null)
				{
					IVideoDecoderProvider provider = Game.MediaProviders.GetProvider<IVideoDecoderProvider>();
					IVideoDecoder decoder = provider.GetVideoDecoder(stream);
					
					// If either the stream or the decoder is null, nothing is created and
					// VideoFrameSource keeps its current value.
					if (decoder != null)
					{
						_videoFrameSource = new VideoDecoderFrameSource(GraphicsDevice, decoder);
						VideoFrameSource = _videoFrameSource;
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

				// If VideoFrameSource was replaced after initialization, the replacement is left
				// in place and only the source this node created is dropped.
				if (_videoFrameSource == VideoFrameSource)
				{
					VideoFrameSource = null;
				}

				_videoFrameSource = null;
			}
		}
	}
}
