/*
 * Wraps a BlurTextureRenderer as a scene object whose blurred output other objects can read
 * through ITextureSource. A static PropertyMap, built once by chaining RegisterProperties down to
 * SceneObject's, maps named properties straight onto renderer fields. The renderer is initialized
 * on the loading thread when this object initializes, is re-added to Game.RenderTargetPass on
 * every Update, and on deinitialization is deinitialized and removed from that pass.
 */
using System.Collections.Generic;
using OpenTK.Graphics.ES20;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Models;
using Evtero.Components;

namespace Evtero.Scene.V2
{
    public class Glow2SceneObject : SceneObject, ITextureSourceHolder
    {
        public static readonly PropertyMap PropertyMap =
            RegisterProperties(new PropertyMap());

        /// <summary>
        /// Created in the constructor with its function set to Replace, and owned by this object
        /// for its whole life; every registered property reads and writes this renderer directly.
        /// </summary>
        public readonly BlurTextureRenderer Renderer;

        public Glow2SceneObject(Game game) : base(game)
        {
            Renderer = new BlurTextureRenderer(RenderSupport);
            Renderer.Function = TextureFunction.Replace;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register("TargetSize", (Glow2SceneObject o, Size v) => { o.Renderer.Size = v; }, (o) => o.Renderer.Size, default(Size));
            map.Register("Premultiplied", (Glow2SceneObject o, bool v) => { o.Renderer.Premultiplied = v; }, (o) => o.Renderer.Premultiplied, true);

            map.Register("GlowWidth", (Glow2SceneObject o, float v) => { o.Renderer.BlurWidth = v; }, (o) => o.Renderer.BlurWidth, 0f);
            map.Register("GlowHeight", (Glow2SceneObject o, float v) => { o.Renderer.BlurHeight = v; }, (o) => o.Renderer.BlurHeight, 0f);
            map.Register("GlowColor", (Glow2SceneObject o, Color v) => { o.Renderer.Color = v; }, (o) => o.Renderer.Color, Color.White);
            map.Register("AlphaMultiplier", (Glow2SceneObject o, float v) => { o.Renderer.AlphaMultiplier = v; }, (o) => o.Renderer.AlphaMultiplier, 0f);
            // Mode is stored as an int and cast both ways, so setting 1 stores the
            // RenderTargetRendererMode member whose underlying value is 1, and reading returns
            // that same int.
            map.Register("Mode", (Glow2SceneObject o, int v) => { o.Renderer.Mode = (RenderTargetRendererMode) v; }, (o) => (int) o.Renderer.Mode, 0);
            return SceneObject.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Renderer.Initialize runs through the loading thread environment's Marshal, not
            // directly on the thread that calls OnInitialize.
            Game.Platform.LoadingThreadEnvironment.Marshal(() => { Renderer.Initialize(); });
        }
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            Renderer.Deinitialize();
            Game.RenderTargetPass.Remove(Renderer);
        }

        public override void Update(GameTime time, TransformModel transform, ColorCorrectionModel colorCorrectionModel, AbstractModel[] customModels)
        {
            // Adding happens before base.Update on each call.
            Game.RenderTargetPass.Add(Renderer);

            base.Update(time, transform, colorCorrectionModel, customModels);
        }

        public ITextureSource TextureSource
        {
            get { return Renderer; }
        }
    }
}
