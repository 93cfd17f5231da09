/*
 * Draws the current VideoFrame's texture through TextureRenderer. The effect it uses is composed
 * from the video format's effect bit and the effect on top of the batch state stack. Setting
 * VideoDescription chooses that effect bit and the source rectangle. Update stores the custom
 * models, which Draw then applies to the effect each frame. Draw does nothing while VideoFrame is
 * null.
 */
using System;
using Evtero;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Video;
using Evtero.Components;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// 将视频帧（Video Frame）映射为一个纹理来渲染
	/// </summary>
	public class VideoFrameNode : TextureRendererNode
	{
		/// <summary>
		/// 模型集合
		/// </summary>
		AbstractModel[] _modelCollection;
		/// <summary>
		/// 视频描述
		/// </summary>
		VideoDescription _videoDescription;
		/// <summary>
		/// 视频的效果掩码
		/// </summary>
		int _effectTypeMask;
		/// <summary>
		/// 当前的效果掩码，如果节点自身的效果掩码和仿佛继承的效果掩码不同，才会分配新的效果。
		/// 如果视频自身的效果变化，那么_currentEffectMask也会变化
		/// </summary>
		int _currentEffectMask;
		/// <summary>
		/// 渲染特效
		/// </summary>
		Effect _effect;
		/// <summary>
		/// 视频帧
		/// </summary>
		public VideoFrame VideoFrame;

		/// <summary>
		/// 构造函数
		/// </summary>
		public VideoFrameNode(Game game)
			: base(game)
		{
		}

		/// <summary>
		/// 获取或设置视频描述
		/// </summary>
		public VideoDescription VideoDescription
		{
			get
			{
				return _videoDescription;
			}
			set
			{
				if (_videoDescription != value)
				{
					_videoDescription = value;

					// Setting null keeps the previous effect mask and source rectangle.
					if (_videoDescription != null)
					{
						Type effectType = VideoFrameEffectBinder.DefaultBinder.Description2EffectType(_videoDescription);
						// The effect type chosen for this video format is reduced to its interface
						// bit, which Draw combines with the inherited effect's mask.
						_effectTypeMask = EffectRegistrator.DefaultEffectRegistrator.GetInterfaceBit(effectType);
						// The source rectangle covers the whole frame: for example, a 640 by 360
						// frame gives (0, 0, 640, 360).
						TextureRenderer.SourceFrame = new Rectangle(0, 0,
							(int)_videoDescription.FrameWidth, (int)_videoDescription.FrameHeight);
					}
				}
			}
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			base.Update(time, transformModel, customModels);

			// Stored so that Draw can apply these models to the composed effect.
			_modelCollection = customModels;
		}

		/// <summary>
		/// 绘制节点
		/// </summary>
		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			if (VideoFrame != null)
			{
				Effect stateEffect = renderSupport.BatchStateManager.PeekStates().Effect;
				// Combines the masks bitwise: for example, a video bit of 0b0100 and a state mask
				// of 0b0011 give 0b0111.
				int videoEffectMask = _effectTypeMask;
				if (stateEffect != null)
				{
					videoEffectMask |= stateEffect.ImplementedInterfacesMask;
				}

				//effect changed
				if (_currentEffectMask != videoEffectMask)
				{
					_currentEffectMask = videoEffectMask;
					_effect = RenderSupport.EffectFactory.ComposeEffect(stateEffect, _effectTypeMask);
				}

				if (_effect != null)
				{
					// Binds the current frame and models every draw, because both can change
					// between frames.
					VideoFrameEffectBinder.DefaultBinder.SetupEffect(_effect, VideoFrame);
					ModelEffectBinder.DefaultModelEffectBinder.ApplyModelsToEffect(_modelCollection, _effect);
				}

				TextureRenderer.Texture = VideoFrame.FrameTexture;

				// Push and pop bracket the base draw, so it renders with _effect and the state
				// stack returns to its previous depth afterwards.
				renderSupport.BatchStateManager.PushStates(_effect);
				base.Draw(time, renderSupport);
				renderSupport.BatchStateManager.PopStates();
			}
		}
	}
}
