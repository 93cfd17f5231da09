/*
 * Draws video frames through the texture renderer, using an effect built from the object's Effect
 * plus an interface bit chosen for the video's description. Setting VideoDescription picks that
 * bit, sets the source frame to the full frame size and composes the effect, and EffectChanged
 * recomposes it with the current bit. Each draw uses the latest VideoFrame as the texture, binds
 * the frame and any processed custom models to the effect, and brackets the base draw with a push
 * and pop of that effect's batch state.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Scene;
using Evtero.Utils;
using Evtero.Video;

namespace Evtero.Scene.V2
{
    public class VideoFrameSceneObject : TextureRendererSceneObject
    {
        public VideoFrameSceneObject(Game game)
            : base(game)
        {
            EffectChanged += OnEffectChanged;
        }

        private VideoDescription _videoDescription;

        public VideoDescription VideoDescription
        {
            get
            {
                return _videoDescription;
            }
            set
            {
                // Setting null clears only the field; the previous mask, source frame and composed
                // effect stay in place.
                if (_videoDescription != value)
                {
                    _videoDescription = value;
                    if (_videoDescription != null)
                    {
                        var type = VideoFrameEffectBinder.DefaultBinder.Description2EffectType(_videoDescription);
                        _effectTypeMask = EffectRegistrator.DefaultEffectRegistrator.GetInterfaceBit(type);
                        // Selects the whole frame, so a 1920 by 1080 description gives
                        // Rectangle(0, 0, 1920, 1080).
                        TextureRenderer.SourceFrame = new Rectangle(0, 0, (int)_videoDescription.FrameWidth, (int)_videoDescription.FrameHeight);
                        _effect = RenderSupport.EffectFactory.ComposeEffect(Effect, _effectTypeMask);
                    }
                }
            }
        }

        private int _effectTypeMask;
        private Effect _effect;

        /// <summary>
        /// Before any description has been set the mask is still 0, and the effect is composed with
        /// that.
        /// </summary>
        private void OnEffectChanged(Effect effect)
        {
            _effect = RenderSupport.EffectFactory.ComposeEffect(effect, _effectTypeMask);
        }

        protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
        {
            // With no frame assigned nothing is drawn, and the renderer keeps the last texture it
            // was given.
            if (VideoFrame != null)
            {
                TextureRenderer.Texture = VideoFrame.FrameTexture;
                if (_effect != null)
                {
                    VideoFrameEffectBinder.DefaultBinder.SetupEffect(_effect, VideoFrame);
                    if (ProcessedCustomModels != null)
                    {
                        ModelEffectBinder.DefaultModelEffectBinder.ApplyModelsToEffect(ProcessedCustomModels, _effect);
                    }
                }
                // Push and pop bracket only the base draw, so the pushed effect state covers this
                // object's quads alone.
                renderSupport.BatchStateManager.PushStates(_effect);
                base.DrawSelf(time, renderSupport);
                renderSupport.BatchStateManager.PopStates();
            }
        }

        public VideoFrame VideoFrame;
    }
}
