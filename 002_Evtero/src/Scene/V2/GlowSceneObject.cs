/*
 * Draws a glow behind content rendered into the base renderer's target texture. On initialization
 * that texture feeds _renderTargetTextureRenderer, whose target texture in turn feeds
 * BlurRenderer. Update queues both renderers on the game's render target pass each frame. Draw
 * then draws the blurred texture and the original texture as two quads with the same transform,
 * blur first so the original lies on top. Mode, dirty flags and premultiplication are kept in step
 * across the three renderers, and OnDeinitialize takes both intermediate renderers off the pass.
 */
namespace Evtero.Scene.V2
{
	using Evtero.Components;
	using Evtero.Events;
	using Evtero.Graphics;
	using Evtero.Models;
	using Evtero.Renderers;

	public class GlowSceneObject : RenderTargetSceneObject
	{
		/// <summary>
		/// Built once per type; GetPropertyMap returns this shared map for every instance.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public readonly BlurTextureRenderer BlurRenderer;
		/// <summary>
		/// Draws the final quads in Draw; within one call its Texture is switched from the blur
		/// output to the base target texture.
		/// </summary>
		public readonly TextureRenderer TextureRenderer;

		/// <summary>
		/// Sits between the base renderer's target texture and BlurRenderer. Its Size is copied
		/// from BlurRenderer.Size in OnInitialize, so BlurTargetSize also sizes this stage.
		/// </summary>
		private readonly RenderTargetTextureRenderer _renderTargetTextureRenderer;

		public GlowSceneObject(Game game)
			: base(game)
		{
			this._renderTargetTextureRenderer = new RenderTargetTextureRenderer(this.RenderSupport);
			this.BlurRenderer = new BlurTextureRenderer(this.RenderSupport);
			this.BlurRenderer.Function = TextureFunction.Replace;
			this.TextureRenderer = new TextureRenderer();
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<GlowSceneObject, Rectangle>(
				"CoordinateSystem",
				(o, v) => { o.Renderer.CoordinateSystem = v; },
				o => o.Renderer.CoordinateSystem,
				default(Rectangle)
			);

			// Only Renderer.Premultiplied is stored here. OnInitialize copies it into the two
			// intermediate renderers, so a later change reaches them only when OnInitialize runs
			// again.
			map.Register<GlowSceneObject, bool>(
				"Premultiplied",
				(o, v) => { o.Renderer.Premultiplied = v; },
				o => o.Renderer.Premultiplied,
				true
			);

			map.Register<GlowSceneObject, StretchMode>(
				"DimensionSource",
				(o, v) => { o.TextureRenderer.StretchMode = v; },
				o => o.TextureRenderer.StretchMode,
				StretchMode.None);

			map.Register<GlowSceneObject, StretchDirection>(
				"DimensionSourceScale",
				(o, v) => { o.TextureRenderer.StretchDirection = v; },
				o => o.TextureRenderer.StretchDirection,
				StretchDirection.Both);

			// Integer alias of DimensionSource: both write TextureRenderer.StretchMode, with the
			// int cast to and from the enum.
			map.Register<GlowSceneObject, int>(
				"DimensionSource2",
				(o, v) => { o.TextureRenderer.StretchMode = (StretchMode) v; },
				o => (int) o.TextureRenderer.StretchMode,
				0);

			// Integer alias of DimensionSourceScale, backed by the same StretchDirection property
			// through a cast.
			map.Register<GlowSceneObject, int>(
				"DimensionSourceScale2",
				(o, v) => { o.TextureRenderer.StretchDirection = (StretchDirection) v; },
				o => (int) o.TextureRenderer.StretchDirection,
				0);

			map.Register<GlowSceneObject, Color>(
				"GlowColor",
				(o, v) => { o.BlurRenderer.Color = v; },
				o => o.BlurRenderer.Color,
				Color.White);

			map.Register<GlowSceneObject, float>(
				"BlurWidth",
				(o, v) => { o.BlurRenderer.BlurWidth = v; },
				o => o.BlurRenderer.BlurWidth,
				0.0f);

			map.Register<GlowSceneObject, float>(
				"BlurHeight",
				(o, v) => { o.BlurRenderer.BlurHeight = v; },
				o => o.BlurRenderer.BlurHeight,
				0.0f);

			// GlowStrength has no storage of its own; it is the blur renderer's AlphaMultiplier.
			map.Register<GlowSceneObject, float>(
				"GlowStrength",
				(o, v) => { o.BlurRenderer.AlphaMultiplier = v; },
				o => o.BlurRenderer.AlphaMultiplier,
				0.0f);

			map.Register<GlowSceneObject, int>(
				"Width",
				(o, v) => { o.Width = v; },
				o => o.Width,
				0);

			map.Register<GlowSceneObject, int>(
				"Height",
				(o, v) => { o.Height = v; },
				o => o.Height,
				0);

			map.Register<GlowSceneObject, Size>(
				"BlurTargetSize",
				(o, v) => { o.BlurRenderer.Size = v; },
				o => o.BlurRenderer.Size,
				default(Size));

			// Goes through the Mode property below, so all three renderers receive the value and
			// not only Renderer.
			map.Register<GlowSceneObject, int>(
				"Mode",
				(o, v) => { o.Mode = (RenderTargetRendererMode) v; },
				o => (int)o.Mode,
				0);

			map.Register<GlowSceneObject, int>(
				"ClearMode",
				(o, v) => { o.Renderer.ClearMode = (ClearMode) v; },
				o => (int) o.Renderer.ClearMode,
				0);

			// Hands the filled map to SceneObject.RegisterProperties and returns that result.
			return SceneObject.RegisterProperties(map);
		}

		/// <summary>
		/// Reads from Renderer only. The setter writes the same mode to the base renderer and to
		/// both intermediate renderers, so the whole chain stays in one mode.
		/// </summary>
		public RenderTargetRendererMode Mode
		{
			get
			{
				return this.Renderer.Mode;
			}
			set
			{
				this.Renderer.Mode = value;
				this._renderTargetTextureRenderer.Mode = value;
				this.BlurRenderer.Mode = value;
			}
		}

		protected override void ProceedToChildren(Event e)
		{
			// Maps the event through the inverse of this object's transform before the children
			// receive it, so they get it in this object's local space.
			e = TouchEventTransformer.DefaultTouchTransformer.InvertTransform(e, this.TransformModel);
			base.ProceedToChildren(e);
		}

		protected override void OnInvalidate()
		{
			base.OnInvalidate();
			// Invalidating this object also flags both intermediate stages dirty, not only the
			// base renderer.
			this.BlurRenderer.Dirty = true;
			this._renderTargetTextureRenderer.Dirty = true;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// The setup runs through the platform's loading thread environment rather than
			// directly in this method.
			this.Game.Platform.LoadingThreadEnvironment.Marshal(() =>
			{
				// Premultiplied and Size are copied before Initialize is called on each renderer.
				this._renderTargetTextureRenderer.Premultiplied = this.Renderer.Premultiplied;
				this._renderTargetTextureRenderer.Size = this.BlurRenderer.Size;
				this.BlurRenderer.Premultiplied = this.Renderer.Premultiplied;
				this._renderTargetTextureRenderer.Initialize();
				this.BlurRenderer.Initialize();

				// The textures are linked only after both Initialize calls, using the
				// TargetTexture values held at that point: the base target goes into the first
				// stage, and the first stage's target goes into the blur.
				this._renderTargetTextureRenderer.Texture = this.Renderer.TargetTexture;
				this.BlurRenderer.Texture = this._renderTargetTextureRenderer.TargetTexture;
			});
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();

			this._renderTargetTextureRenderer.Deinitialize();
			this.BlurRenderer.Deinitialize();

			// Takes the renderers back off the pass that Update adds them to on every frame.
			this.Game.RenderTargetPass.Remove(this._renderTargetTextureRenderer);
			this.Game.RenderTargetPass.Remove(this.BlurRenderer);
		}

		public override void Update(
			GameTime time,
			TransformModel transform,
			ColorCorrectionModel colorModel,
			AbstractModel[] customModels)
		{
			base.Update(time, transform, colorModel, customModels);

			// Runs on every update. The first stage is added before the blur renderer that reads
			// its output.
			this.Game.RenderTargetPass.Add(this._renderTargetTextureRenderer);
			this.Game.RenderTargetPass.Add(this.BlurRenderer);

			// Copies this object's BlendState and Effect into the base renderer each frame, so
			// changes to them apply from the next update.
			this.Renderer.BlendState = this.BlendState;
			this.Renderer.Effect = this.Effect;
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// Every state pushed here is popped at the end of Draw, after both quads.
			renderSupport.BatchStateManager.PushStates(
				this.BlendState,
				this.SamplerState,
				this.RasterizerContext,
				this.StencilState,
				this.ProjectionState,
				this.Effect);

			// Both quads share this Size and the same world transform, so the glow and the
			// original line up.
			this.TextureRenderer.Size = this.Size;

			// The blurred glow is drawn first, so the sharp image drawn next covers it.
			this.TextureRenderer.Texture = this.BlurRenderer.TargetTexture;
			TextureRenderer.Draw(
				this.TransformModel.worldPosition,
				this.TransformModel.origin,
				this.TransformModel.worldTransform,
				this.TransformModel.worldColor,
				renderSupport.QuadBatch);

			// Reuses the same TextureRenderer with the base target texture; the order of these two
			// draws decides the layering.
			this.TextureRenderer.Texture = this.Renderer.TargetTexture;
			TextureRenderer.Draw(
				this.TransformModel.worldPosition,
				this.TransformModel.origin,
				this.TransformModel.worldTransform,
				this.TransformModel.worldColor,
				renderSupport.QuadBatch);

			renderSupport.BatchStateManager.PopStates();
		}
	}
}
