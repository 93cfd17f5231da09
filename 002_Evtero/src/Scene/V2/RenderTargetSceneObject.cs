/*
 * Renders this node's children into an offscreen target instead of onto the stage, and exposes the
 * result as a texture source. Children are updated against the node's own transform and color
 * models rather than the incoming ones. Each update queues the renderer in the game's render
 * target pass, and Draw does nothing. Property and method maps expose size, clear settings, mode
 * and invalidation by name. Width and Height must be set before initialization, because the
 * renderer reads the size only then.
 */
using Evtero.Renderers;
using Evtero.Graphics;
using Evtero.Components;
using Evtero.Models;

namespace Evtero.Scene.V2
{
	public class RenderTargetSceneObject : SceneObject, ITextureSourceHolder
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties (new PropertyMap ());
		public static readonly MethodMap MethodMap = RegisterMethods (new MethodMap ());
		/// <summary>
		/// These models are passed to children in place of the parent's models, so children are
		/// placed relative to the target rather than the scene. Their world params are calculated
		/// once, in the constructor.
		/// </summary>
		private readonly TransformModel _transformModel;
		private readonly ColorCorrectionModel _colorCorrection;
		public readonly DrawableCollectionRenderer<SceneObject> Renderer;
		public int Width;
		public int Height;

		public RenderTargetSceneObject (Game game) : base (game)
		{
			_transformModel = new TransformModel ();
			_colorCorrection = new ColorCorrectionModel ();
			_transformModel.CalculateWorldParams ();
			_colorCorrection.CalculateWorldParams ();

			Renderer = new DrawableCollectionRenderer<SceneObject> (RenderSupport, SortedChildren);
			// When the graphics context becomes ready, the renderer is added to the pass again,
			// but only if the node is in the game. Dispose removes this handler.
			GraphicsDevice.GraphicsContextualReady += GraphicsDevice_GraphicsContextualReady;
		}

		public override PropertyMap GetPropertyMap ()
		{
			return PropertyMap;
		}

		public override MethodMap GetMethodMap ()
		{
			return MethodMap;
		}

		protected static PropertyMap RegisterProperties (PropertyMap map)
		{
			map.Register<RenderTargetSceneObject, Rectangle> ("CoordinateSystem", 
				(o, v) => o.Renderer.CoordinateSystem = v,
				o => o.Renderer.CoordinateSystem);

			map.Register<RenderTargetSceneObject, int> ("Width",
				(o, v) => o.Width = v,
				o => o.Width);

			map.Register<RenderTargetSceneObject, int> ("Height",
				(o, v) => o.Height = v,
				o => o.Height);

			map.Register<RenderTargetSceneObject, bool> ("Premultiplied",
				(o, v) => o.Renderer.Premultiplied = v,
				o => o.Renderer.Premultiplied,
				true);

			// Mode and ClearMode are stored as ints and cast to and from their enums, so any int
			// value passes through unchecked.
			map.Register<RenderTargetSceneObject, int> ("Mode",
				(o, v) => o.Renderer.Mode = (RenderTargetRendererMode)v,
				o => (int)o.Renderer.Mode);

			map.Register<RenderTargetSceneObject, int> ("ClearMode",
				(o, v) => o.Renderer.ClearMode = (ClearMode)v,
				o => (int)o.Renderer.ClearMode);

			map.Register<RenderTargetSceneObject, Color> ("ClearColor",
				(o, v) => o.Renderer.ClearColor = v,
				o => o.Renderer.ClearColor);

			return SceneObject.RegisterProperties (map);
		}

		protected static MethodMap RegisterMethods (MethodMap map)
		{
			map.Register<RenderTargetSceneObject> ("Invalidate", node => node.Invalidate ());

			// Clear only sets a flag, and the renderer acts on it later.
			map.Register<RenderTargetSceneObject> ("Clear", node => node.Renderer.ClearFrame = true);

			return SceneObject.RegisterMethods (map);
		}

		private void GraphicsDevice_GraphicsContextualReady ()
		{
			if (Root.InGame ())
				Game.RenderTargetPass.Add (Renderer);
		}

		public void Invalidate ()
		{
			OnInvalidate ();
		}

		protected virtual void OnInvalidate ()
		{
			Renderer.Dirty = true;
		}

		/// <summary>
		/// Adding or removing a child marks the renderer dirty, so the target is redrawn.
		/// </summary>
		protected override void OnChildAdded (SceneObject node)
		{
			base.OnChildAdded (node);
			OnInvalidate ();
		}

		protected override void OnChildRemoved (SceneObject node, ComponentRemoveMode mode)
		{
			base.OnChildRemoved (node, mode);
			OnInvalidate ();
		}

		protected override void OnInitialize ()
		{
			base.OnInitialize ();

			// Sizing and setup run on the loading thread. Changes to Width or Height after this
			// point don't resize the renderer.
			Game.Platform.LoadingThreadEnvironment.Marshal (() => {
				Renderer.Size = new Size (Width, Height);
				Renderer.Initialize ();
			});
		}

		protected override void OnDeinitialize ()
		{
			base.OnDeinitialize ();
			Game.RenderTargetPass.Remove (Renderer);
			Renderer.Deinitialize ();
		}

		public override void Update (GameTime time, TransformModel transform, ColorCorrectionModel colorModel, AbstractModel[] customModels)
		{
			// The incoming models are calculated for this node only, and children receive the
			// private models instead.
			TransformModel.CalculateWorldParams (transform);
			ColorCorrectionModel.CalculateWorldParams (colorModel);

			if (Pulser != null)
				Game.PulserPass.Add (Pulser);

			ProcessedCustomModels = ProcessCustomModels (customModels);

			Components<SceneObject> activeChildren = SortedChildren.ActiveComponents;
			SceneObject[] childrenCollection = activeChildren.Collection;

			for (int i = 0; i < activeChildren.Count; i++)
				childrenCollection [i].Update (time, _transformModel, _colorCorrection, EmptyModelCollection);

			// The dirty flags are reset after every child has read them, so each change is seen by
			// children only once.
			_transformModel.WorldDirty = 0;
			_colorCorrection.WorldDirty = false;

			Renderer.BlendState = BlendState;
			Renderer.Effect = Effect;

			// The renderer is queued again on every update.
			Game.RenderTargetPass.Add (Renderer);
		}

		public override void Draw (GameTime time, RenderSupport renderSupport)
		{
			//NOTE this type of object does not propagate own drawing to stage
		}

		/// <summary>
		/// The renderer itself serves as the texture that other nodes read.
		/// </summary>
		public ITextureSource TextureSource {
			get { 
				return Renderer;
			}
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				GraphicsDevice.GraphicsContextualReady -= GraphicsDevice_GraphicsContextualReady;

			base.Dispose (disposing);
		}
	}
}
