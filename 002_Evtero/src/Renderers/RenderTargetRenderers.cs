using System;
using Evtero.Graphics;
using Evtero.Graphics.States;

namespace Evtero.Renderers
{
    /// <summary>
    /// Dynamic renders every frame the renderer is in the pass; Static only when it is Dirty.
    /// </summary>
    public enum RenderTargetRendererMode
    {
        Dynamic,
        Static
    }

    /// <summary>
    /// Always clears the target before each render; Manual only when ClearFrame is set.
    /// </summary>
    public enum ClearMode
    {
        Always,
        Manual
    }

    /// <summary>
    /// Renders into a texture of Size (TargetTexture) through the game's render-target pass and
    /// hands it on through TextureReady. CoordinateSystem is the area of the drawing that the
    /// target shows (0, 0, Size when empty).
    /// </summary>
    public abstract class RenderTargetRenderer : ITextureSource
    {
        public readonly RenderSupport RenderSupport;

        public Size Size;
        public bool Premultiplied = true;
        public RenderTargetRendererMode Mode;
        public ClearMode ClearMode;
        public Color ClearColor;
        public bool ClearFrame;
        public Rectangle CoordinateSystem;
        public bool Dirty = true;
        public BlendState BlendState;
        public Effect Effect;

        public event Action<Texture2D> TextureReady;

        protected RenderTargetRenderer(RenderSupport renderSupport)
        {
            RenderSupport = renderSupport;
        }

        public RenderTarget2D TargetTexture { get; private set; }

        public virtual void Initialize()
        {
            Dirty = true;
        }

        public virtual void Deinitialize()
        {
            if (TargetTexture != null)
            {
                TargetTexture.Dispose();
                TargetTexture = null;
            }
        }

        protected RenderTarget2D EnsureTarget(ref RenderTarget2D target, Size size)
        {
            if (target != null && (target.Width != size.Width || target.Height != size.Height || target.PremultipliedAlpha != Premultiplied))
            {
                target.Dispose();
                target = null;
            }
            if (target == null)
                target = RenderSupport.GraphicsDevice.CreateRenderTarget<RenderTarget2D>(size.Width, size.Height, Premultiplied);
            return target;
        }

        public void Render(GameTime time)
        {
            if (Mode == RenderTargetRendererMode.Static && !Dirty) return;
            if (Size.Width <= 0 || Size.Height <= 0) return;
            var target = TargetTexture;
            TargetTexture = EnsureTarget(ref target, Size);
            var area = CoordinateSystem.Width > 0 && CoordinateSystem.Height > 0 ? CoordinateSystem : new Rectangle(0, 0, Size.Width, Size.Height);
            if (!RenderInto(TargetTexture, area, ClearMode == ClearMode.Always || ClearFrame, time)) return;
            ClearFrame = false;
            Dirty = false;
            if (TextureReady != null) TextureReady(TargetTexture);
        }

        /// <summary>
        /// Points the device at target with a projection of area, clears it when asked, draws and
        /// points the device back at the screen.
        /// </summary>
        protected bool RenderInto(RenderTarget2D target, Rectangle area, bool clear, GameTime time)
        {
            var device = RenderSupport.GraphicsDevice;
            var batches = RenderSupport.BatchStateManager;
            batches.Flush();
            device.SetRenderTarget(target);
            if (clear) device.Clear(ClearColor);
            var projection = device.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(new RectangleF(area.X, area.Y, area.Width, area.Height)));
            var rasterizer = RenderSupport.RasterizerContextBuilder.Build(new RasterizerContextDescription
            {
                ViewPort = new ViewPort(0, 0, target.Width, target.Height),
                ViewPortEnable = true
            });
            batches.PushStates(BlendState, null, rasterizer, null, projection, Effect);
            try
            {
                DoRender(time);
            }
            finally
            {
                batches.PopStates();
                device.SetRenderTarget(null);
            }
            return true;
        }

        protected abstract void DoRender(GameTime time);
    }

    /// <summary>
    /// Renders a texture (Texture, set by an output) into the target, stretched to its size.
    /// </summary>
    public class RenderTargetTextureRenderer : RenderTargetRenderer
    {
        Texture2D _texture;

        public RenderTargetTextureRenderer(RenderSupport renderSupport)
            : base(renderSupport)
        {
        }

        public Texture2D Texture
        {
            get { return _texture; }
            set
            {
                _texture = value;
                Dirty = true;
            }
        }

        protected void DrawTexture(Texture2D texture, Size size)
        {
            if (texture == null) return;
            var batch = RenderSupport.QuadBatch;
            batch.BeginBatch(texture, 1);
            batch.AddTexture(texture, new RectangleF(0, 0, size.Width, size.Height), Rectangle.Empty, Vector2D.Zero, Matrix2D.Identity, Color.White);
        }

        protected override void DoRender(GameTime time)
        {
            DrawTexture(_texture, Size);
        }
    }

    /// <summary>
    /// Renders Texture blurred into the target: a horizontal pass of BlurWidth into a texture of
    /// its own, then a vertical pass of BlurHeight into the target, tinted by Color and
    /// AlphaMultiplier and combined by Function.
    /// </summary>
    public class BlurTextureRenderer : RenderTargetTextureRenderer
    {
        readonly Blur _blur;
        RenderTarget2D _horizontal;

        public float BlurWidth;
        public float BlurHeight;

        public BlurTextureRenderer(RenderSupport renderSupport)
            : base(renderSupport)
        {
            _blur = new Blur(renderSupport);
            Color = Color.White;
        }

        public TextureFunction Function
        {
            get { return _blur.Function; }
            set { _blur.Function = value; }
        }

        public Color Color
        {
            get { return _blur.Color; }
            set { _blur.Color = value; }
        }

        public float AlphaMultiplier
        {
            get { return _blur.AlphaMultiplier; }
            set { _blur.AlphaMultiplier = value; }
        }

        public override void Deinitialize()
        {
            if (_horizontal != null)
            {
                _horizontal.Dispose();
                _horizontal = null;
            }
            base.Deinitialize();
        }

        void SetPass(BlurMode mode, float radius)
        {
            _blur.Mode = mode;
            _blur.Radius = (int)Math.Ceiling(Math.Min(radius, _blur.MaxBlurRadius));
            _blur.RadiusMultiplier = _blur.Radius > 0 ? radius / _blur.Radius : 0;
        }

        protected override void DoRender(GameTime time)
        {
            if (Texture == null) return;
            var batches = RenderSupport.BatchStateManager;
            var device = RenderSupport.GraphicsDevice;
            var target = TargetTexture;
            // First pass into the texture of its own, the device then goes back to the target.
            EnsureTarget(ref _horizontal, Size);
            batches.Flush();
            device.SetRenderTarget(_horizontal);
            device.Clear(ClearColor);
            SetPass(BlurMode.Horizontal, BlurWidth);
            batches.PushStates(_blur);
            DrawTexture(Texture, Size);
            batches.PopStates();
            device.SetRenderTarget(target);
            SetPass(BlurMode.Vertical, BlurHeight);
            batches.PushStates(_blur);
            DrawTexture(_horizontal, Size);
            batches.PopStates();
        }
    }
}
