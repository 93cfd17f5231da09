/*
 * Wraps a BlurTextureRenderer as a scene node. The registered properties forward straight to the
 * renderer. The renderer is initialized on the loading thread, and each Update puts it into the
 * game's render target pass. Deinitializing removes it again. Other nodes read its output through
 * TextureSource.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class BlurNode : AbstractNode, ITextureSourceHolder
	{
		public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		public readonly BlurTextureRenderer Renderer;
		
		public BlurNode(Game game) : base(game)
		{
			Renderer = new BlurTextureRenderer(RenderSupport);
		}
		
		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		
		protected new static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<BlurNode, Size>(
				"TargetSize",
				(o, v) => o.Renderer.Size = v,
				o => o.Renderer.Size,
				default(Size));
			
			map.Register<BlurNode, bool>(
				"Premultiplied",
				(o, v) => o.Renderer.Premultiplied = v,
				o => o.Renderer.Premultiplied,
				true);
			
			map.Register<BlurNode, float>(
				"BlurWidth",
				(o, v) => o.Renderer.BlurWidth = v,
				o => o.Renderer.BlurWidth,
				0f);
			
			map.Register<BlurNode, float>(
				"BlurHeight",
				(o, v) => o.Renderer.BlurHeight = v,
				o => o.Renderer.BlurHeight,
				0f);

			// The map stores the mode as an int and casts it to RenderTargetRendererMode on set,
			// so the default 0 is the enum's zero value.
			map.Register<BlurNode, int>(
				"Mode",
				(o, v) => o.Renderer.Mode = (RenderTargetRendererMode)v,
				o => (int)o.Renderer.Mode,
				0);
			
			return AbstractNode.RegisterProperties(map);
		}
		
		protected override void OnInitialize()
		{
			base.OnInitialize();
			
			// ローディングスレッド上で呼び出す
			this.Game.Platform.LoadingThreadEnvironment.Marshal(() =>
			{
				Renderer.Initialize();
			});
		}
		
		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			
			Renderer.Deinitialize();
			
			// Removal follows Deinitialize, so the pass stops holding the renderer once the node
			// is torn down.
			this.Game.RenderTargetPass.Remove(Renderer);
		}
		
		public override void Update(GameTime time, TransformModel transform, AbstractModel[] customModels)
		{
			// Runs on every Update, so the renderer is handed to the pass in each frame the node
			// is updated.
			this.Game.RenderTargetPass.Add(Renderer);
		}
		
		public ITextureSource TextureSource
		{
			get { return Renderer; }
		}
	}
}
