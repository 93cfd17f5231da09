/*
 * Wraps a BlurTextureRenderer as a scene node and exposes that renderer as the node's texture
 * source. Its settings are reachable by name through the static PropertyMap. The renderer is
 * initialized on the platform's loading-thread environment. Each Update adds it to the game's
 * RenderTargetPass. Deinitialization releases it and removes it from that pass, so the pass stops
 * using it once the node leaves the scene.
 */
using Evtero.Graphics;
using Evtero.Components;
using Evtero.Renderers;
using Evtero.Models;

namespace Evtero.Scene.V3
{
	public class GlowNode : AbstractNode, ITextureSourceHolder
	{
		public readonly BlurTextureRenderer Renderer;

		public GlowNode(Game game) : base(game)
		{
			Renderer = new BlurTextureRenderer(RenderSupport);
			Renderer.Function = TextureFunction.Replace;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		/// <summary>
		/// Hides the base static method and then chains to AbstractNode.RegisterProperties, so one
		/// map holds both the glow settings and the common node properties. "Mode" is stored as an
		/// int and cast to RenderTargetRendererMode on set.
		/// </summary>
		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{	
			map.Register<GlowNode, Size>("TargetSize", 
				(o, v) => o.Renderer.Size = v, 
				o => o.Renderer.Size);
			map.Register<GlowNode, bool>("Premultiplied", 
				(o, v) => o.Renderer.Premultiplied = v, 
				o => o.Renderer.Premultiplied, true);
			map.Register<GlowNode, float>("GlowWidth", 
				(o, v) => o.Renderer.BlurWidth = v, 
				o => o.Renderer.BlurWidth);
			map.Register<GlowNode, float>("GlowHeight", 
				(o, v) => o.Renderer.BlurHeight = v, 
				o => o.Renderer.BlurHeight);
			map.Register<GlowNode, Color>("GlowColor", 
				(o, v) => o.Renderer.Color = v, 
				o => o.Renderer.Color, Color.White);
			map.Register<GlowNode, float>("AlphaMultiplier", 
				(o, v) => o.Renderer.AlphaMultiplier = v, 
				o => o.Renderer.AlphaMultiplier);
			map.Register<GlowNode, int>("Mode", 
				(o, v) => o.Renderer.Mode = (RenderTargetRendererMode)v, 
				o => (int)o.Renderer.Mode);
			return AbstractNode.RegisterProperties(map);
		}


		protected override void OnInitialize()
		{
			base.OnInitialize();

			Game.Platform.LoadingThreadEnvironment.Marshal(() =>
					{
						Renderer.Initialize();
					});
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();

			Renderer.Deinitialize();

			Game.RenderTargetPass.Remove(Renderer);
		}

		/// <summary>
		/// Nothing else is updated here. Registration with the render-target pass is repeated every
		/// frame, while removal happens only in OnDeinitialize.
		/// </summary>
		public override void Update(GameTime time, TransformModel transform, AbstractModel[] customModels)
		{
			Game.RenderTargetPass.Add(Renderer);
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public ITextureSource TextureSource
		{
			get
			{
				return Renderer;
			}
		}

	}
}
