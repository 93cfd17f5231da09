/*
 * Lets the base render its children into a render target, blurs that target with a
 * BlurTextureRenderer, and draws the blurred result as one quad through a TextureRenderer. The
 * blur renderer is set up on the loading thread during initialization and takes its input texture
 * from the base renderer's target. Update adds the blur renderer to the game's render-target pass
 * on every frame, and deinitialization removes it. Invalidation marks the blur as dirty. The
 * property map registers this class's entries and then chains directly to SceneObject's
 * registrations.
 */
using System.Collections.Generic;
using Evtero.Components;
using Evtero.Events;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
    public class BlurSceneObject : RenderTargetSceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        
        public readonly BlurTextureRenderer BlurRenderer;
        public readonly TextureRenderer TextureRenderer;

        public BlurSceneObject(Game game) : base(game)
        {
            BlurRenderer = new BlurTextureRenderer(RenderSupport);
            TextureRenderer = new TextureRenderer();
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<BlurSceneObject, Rectangle>(
                "CoordinateSystem",
                (o, v) => o.Renderer.CoordinateSystem = v,
                o => o.Renderer.CoordinateSystem);
            map.Register<BlurSceneObject, int>(
                "Width",
                (o, v) => o.Width = v,
                o => o.Width);
            map.Register<BlurSceneObject, int>(
                "Height",
                (o, v) => o.Height = v,
                o => o.Height);
            map.Register<BlurSceneObject, bool>(
                "Premultiplied",
                (o, v) => o.Renderer.Premultiplied = v,
                o => o.Renderer.Premultiplied,
                Default: true);
            map.Register<BlurSceneObject, StretchMode>(
                "DimensionSource",
                (o, v) => o.TextureRenderer.StretchMode = v,
                o => o.TextureRenderer.StretchMode,
                Default: StretchMode.None);
            map.Register<BlurSceneObject, StretchDirection>(
                "DimensionSourceScale",
                (o, v) => o.TextureRenderer.StretchDirection = v,
                o => o.TextureRenderer.StretchDirection,
                Default: StretchDirection.Both);
            // These integer aliases write the same TextureRenderer fields as DimensionSource and
            // DimensionSourceScale, with a cast to the enum, so setting either one of a pair
            // overwrites the other.
            map.Register<BlurSceneObject, int>(
                "DimensionSource2",
                (o, v) => o.TextureRenderer.StretchMode = (StretchMode)v,
                o => (int)o.TextureRenderer.StretchMode);
            map.Register<BlurSceneObject, int>(
                "DimensionSourceScale2",
                (o, v) => o.TextureRenderer.StretchDirection = (StretchDirection)v,
                o => (int)o.TextureRenderer.StretchDirection);
            map.Register<BlurSceneObject, float>(
                "BlurWidth",
                (o, v) => o.BlurRenderer.BlurWidth = v,
                o => o.BlurRenderer.BlurWidth);
            map.Register<BlurSceneObject, float>(
                "BlurHeight",
                (o, v) => o.BlurRenderer.BlurHeight = v,
                o => o.BlurRenderer.BlurHeight);

            // Goes through the Mode property rather than the renderer, so the blur renderer always
            // receives the same mode as the target renderer.
            map.Register<BlurSceneObject, int>(
                "Mode",
                (o, v) => o.Mode = (RenderTargetRendererMode)v,
                o => (int)o.Mode);
            map.Register<BlurSceneObject, int>(
                "ClearMode",
                (o, v) => o.Renderer.ClearMode = (ClearMode)v,
                o => (int)o.Renderer.ClearMode);
            return SceneObject.RegisterProperties(map);
        }

        public RenderTargetRendererMode Mode
        {
            get { return Renderer.Mode; }
            // The getter reads only the target renderer; the setter keeps both renderers in step.
            set { Renderer.Mode = value; BlurRenderer.Mode = value; }
        }

        protected override void ProceedToChildren(Event e)
        {
            // Touch coordinates are mapped through the inverse of this object's transform, so
            // children get events in the space they were rendered into.
            e = TouchEventTransformer.DefaultTouchTransformer.InvertTransform(e, TransformModel);
            base.ProceedToChildren(e);
        }

        protected override void OnInvalidate()
        {
            base.OnInvalidate();
            // Marks the blur output as stale whenever the rendered source is invalidated.
            BlurRenderer.Dirty = true;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Runs after base.OnInitialize. Texture is assigned after Initialize and reads
            // whatever target texture the base renderer holds at that point.
            Game.Platform.LoadingThreadEnvironment.Marshal(
                () =>
                    {
                        BlurRenderer.Size = new Size(Width, Height);
                        BlurRenderer.Premultiplied = Renderer.Premultiplied;
                        BlurRenderer.Initialize();
                        BlurRenderer.Texture = Renderer.TargetTexture;
                    });
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            BlurRenderer.Deinitialize();
            // Undoes the per-frame Add in Update, so the pass no longer holds a deinitialized
            // renderer.
            Game.RenderTargetPass.Remove(BlurRenderer);
        }


        public override void Update(GameTime time, TransformModel transform, ColorCorrectionModel colorModel,
            AbstractModel[] customModels)
        {
            base.Update(time, transform, colorModel, customModels);
            // BlendState and Effect are copied every frame, so changes to them apply without
            // reinitializing.
            Game.RenderTargetPass.Add(BlurRenderer);
            Renderer.BlendState = BlendState;
            Renderer.Effect = Effect;
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            // Pushes this object's batch states, draws the blurred texture at the world position,
            // transform and color, then pops the states so later draws get the previous ones back.
            renderSupport.BatchStateManager.PushStates(BlendState, SamplerState, RasterizerContext, StencilState, ProjectionState, Effect);
            
            TextureRenderer.Texture = BlurRenderer.TargetTexture;
            // The quad size comes from this object, and StretchMode and StretchDirection decide
            // how the blur texture fits into it.
            TextureRenderer.Size = Size;

            TextureRenderer.Draw(
                TransformModel.worldPosition,
                TransformModel.origin,
                TransformModel.worldTransform,
                TransformModel.worldColor,
                renderSupport.QuadBatch);

            renderSupport.BatchStateManager.PopStates();
        }
    }
}
