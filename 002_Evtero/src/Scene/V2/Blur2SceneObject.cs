/*
 * A V2 scene object that exposes a blur render target as a texture source. Its animatable
 * properties live in a static PropertyMap whose accessors forward to the BlurTextureRenderer. The
 * base SceneObject properties are registered after these. The renderer is initialized through the
 * loading thread environment and is added to the game's render target pass on each Update.
 * Deinitialization tears the renderer down and removes it from that pass.
 */
using System;
using Evtero.Components;
using Evtero.Events;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
	public class Blur2SceneObject : SceneObject, ITextureSourceHolder
	{
		public readonly BlurTextureRenderer Renderer;

		public Blur2SceneObject (Game game) : base(game)
		{
			Renderer = new BlurTextureRenderer (RenderSupport);
		}

		/// <summary>
		/// The map is built once for the type, and GetPropertyMap returns the same instance for
		/// every object.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties (new PropertyMap ());

		public override PropertyMap GetPropertyMap ()
		{
			return PropertyMap;
		}

		/// <summary>
		/// This method hides the base registration with new and calls the base one at the end, so
		/// the map holds both sets of properties.
		/// </summary>
		protected static new PropertyMap RegisterProperties (PropertyMap map)
		{
			map.Register<Blur2SceneObject, Size> (
				"TargetSize",
				(o, v) => o.Renderer.Size = v,
				o => o.Renderer.Size,
				new Size ()
			);

			map.Register<Blur2SceneObject, Boolean> (
				"Premultiplied",
				(o, v) => o.Renderer.Premultiplied = v,
				o => o.Renderer.Premultiplied,
				true
			);

			map.Register<Blur2SceneObject, Single> (
				"BlurWidth",
				(o, v) => o.Renderer.BlurWidth = v,
				o => o.Renderer.BlurWidth,
				0f
			);

			map.Register<Blur2SceneObject, Single> (
				"BlurHeight",
				(o, v) => o.Renderer.BlurHeight = v,
				o => o.Renderer.BlurHeight,
				0f
			);

			// Mode is stored as an int and cast to RenderTargetRendererMode on set. It defaults to
			// 0.
			map.Register<Blur2SceneObject, Int32> (
				"Mode",
				(o, v) => o.Renderer.Mode = (RenderTargetRendererMode)v,
				o => (Int32)o.Renderer.Mode,
				0
			);

			return SceneObject.RegisterProperties (map);
		}


		protected override void OnInitialize ()
		{
			base.OnInitialize ();

			// Renderer.Initialize is passed to Marshal on the loading thread environment instead
			// of being called directly here.
			this.Game.Platform.LoadingThreadEnvironment.Marshal(delegate{
				Renderer.Initialize();
			});
		}

		protected override void OnDeinitialize ()
		{
			base.OnDeinitialize ();

			this.Renderer.Deinitialize();
			this.Game.RenderTargetPass.Remove (Renderer);
		}

		public override void Update (GameTime time, TransformModel transform, ColorCorrectionModel colorCorrectionModel, AbstractModel[] customModels)
		{
			// The renderer is added before the base update on every frame, and OnDeinitialize
			// removes it.
			this.Game.RenderTargetPass.Add (Renderer);
			base.Update (time, transform, colorCorrectionModel, customModels);
		}

		public ITextureSource TextureSource {
			get { return Renderer; }
		}
	}
}
