/*
 * Draws a text overlay of performance rows, each a fixed title followed by a value, using a glyph
 * map that the content manager loads by name. OnInitialize loads and references the font, converts
 * every title into a glyph line once and fills in the graphics and audio API values;
 * OnDeinitialize releases that reference. Draw refreshes the first value whenever the sampler
 * reports a finished interval. It then renders, in one quad batch, the rows whose bit is set in
 * DisplayMask, stacking them by the font's line height. GetDisplayMask builds such masks from
 * Metrics values.
 */
using Evtero.Audio;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Graphics.States;
using Evtero.Renderers;
using Evtero.Text;
using Evtero.Utils;

namespace Evtero.Components
{
    /// <summary>
    /// Represents component to measure performance
    /// </summary>
    public class PerformanceMeterComponent : GameComponent
    {
        private const double ToMb = 1.0/(1024.0*1024.0);
        /// <summary>
        /// Titles are indexed by the integer value of each Metrics member, and that value is also
        /// the bit position used in DisplayMask.
        /// </summary>
        private static readonly string[] MetricsTitle = CreateMetricNames();
        private readonly IContentManager _contentManager;
        private readonly Sampler _sampler;
        private AbstractGlyphMap _glyphMap;

        /// <summary>
        /// Set to the alpha blend state at initialization and pushed around each draw.
        /// </summary>
        private BlendState _blendState;
        /// <summary>
        /// Display mask (what to display)
        /// </summary>
        public uint DisplayMask;
        /// <summary>
        /// Position in pixels
        /// </summary>
        public Vector2D Position;
        /// <summary>
        /// Origin of transformation
        /// </summary>
        public Vector2D Origin;
        /// <summary>
        /// Transformation matrix
        /// </summary>
        public Matrix2D Transform;
        /// <summary>
        /// Color
        /// </summary>
        public Color Color;
        /// <summary>
        /// Font name (used to draw meter)
        /// </summary>
        public string FontName;
        /// <summary>
        /// Batches count for service needs
        /// </summary>
        public int ServiceBatchesCount;
        /// <summary>
        /// One title glyph line and one value renderer per metric, at the same index as in
        /// MetricsTitle.
        /// </summary>
        private readonly RenderGlyphLine[] _titleGlyphs = new RenderGlyphLine[MetricsTitle.Length];
        private readonly TextLineRenderer[] _dataGlyphs = new TextLineRenderer[MetricsTitle.Length];
        
        /// <summary>
        /// Initializes new instance of PerformanceMeterComponent class
        /// </summary>
        /// <param name="game">Game instance</param>
        /// <param name="contentManager">Content manager</param>
        /// <param name="fontName">Font name</param>
        public PerformanceMeterComponent(Game game, IContentManager contentManager, string fontName)
            : base(game)
        {
            _sampler = new Sampler(10*1000*1000L);
            // Setting 0.2 s stores (long)(0.2f * 10,000,000), about 2,000,000 ticks, on the
            // sampler, since the setter counts 10,000,000 ticks per second.
            MeasureIntervalInSeconds = 0.2f;
            FontName = fontName;
            _contentManager = contentManager;
            Color = Color.White;
            Transform = Matrix2D.Identity;
            // By default only the Fps row is shown.
            DisplayMask = GetDisplayMask(Metrics.Fps);
        }

        private static string[] CreateMetricNames()
        {
            // The __Total member serves only as the array length, giving one slot to each member
            // before it.
            string[] s = new string[(int)Metrics.__Total];
            s[(int)Metrics.Fps] = "Fps: ";
            s[(int)Metrics.Batches] = "Batches: ";
            s[(int)Metrics.GraphicsApi] = "GraphicsApi: ";
            s[(int)Metrics.AudioApi] = "AudioApi: ";
            s[(int)Metrics.Device] = "Gpu: ";
            s[(int)Metrics.Capabilities] = "Capabilities: ";
            s[(int)Metrics.MaxTextureSize] = "MaxTextureSize: ";
            s[(int)Metrics.MaxTextureUnits] = "MaxTextureUnits: ";
            s[(int)Metrics.ScreenSize] = "Screen: ";
            s[(int)Metrics.TotalFrames] = "TotalFrames: ";
            s[(int)Metrics.TotalSeconds] = "TotalSeconds: ";
            s[(int)Metrics.AverageFps] = "AverageFps: ";
            s[(int)Metrics.UpdateTime] = "UpdateTime: ";
            s[(int)Metrics.RenderTime] = "RenderTime: ";
            s[(int)Metrics.Overdraw] = "Overdraw: ";
            s[(int)Metrics.Vertices] = "Vertices: ";
            s[(int)Metrics.ThreadsCount] = "ThreadsCount: ";
            s[(int)Metrics.TextureGeneralMemory] = "TextureMemory: ";
            s[(int)Metrics.BinkGeneralMemory] = "BinkMemory: ";
            s[(int)Metrics.AudioBufferGeneralMemory] = "AudioBufferMemory: ";
            s[(int)Metrics.FreeTypeGeneralMemory] = "FreeTypeMemory: ";
            s[(int)Metrics.UpdatedNodeCount] = "UpdatedNode: ";
            s[(int)Metrics.SpriteNodeCount] = "SpriteNode: ";
            s[(int)Metrics.TextNodeCount] = "TextNode: ";
            s[(int)Metrics.MaskNodeCount] = "MaskNode: ";
            s[(int)Metrics.RenderTargetNodeCount] = "RenderTargetNode: ";
            s[(int)Metrics.ParticleCount] = "Particles: ";
            s[(int)Metrics.UsedVoices] = "UsedVoices: ";
            s[(int)Metrics.ManagedVoices] = "ManagedVoices: ";
            return s;
        }

        /// <summary>
        /// Sets measure interval
        /// </summary>
        public float MeasureIntervalInSeconds
        {
            set { _sampler.MeasureIntervalInTicks = (long)(value*10000000.0f); }
        }

        /// <summary>
        /// Occurs when component is initialized
        /// </summary>
        protected override void OnInitialize()
        {
            // With an empty font name nothing is loaded, so Draw and OnDeinitialize then have no
            // glyph map to use.
            if (!string.IsNullOrEmpty(FontName))
            {
                _glyphMap = _contentManager.Load<AbstractGlyphMap>(FontName);
                // This added reference is the one given back by Release in OnDeinitialize.
                _glyphMap.AddReference();
                _blendState = RenderSupport.BlendStatesManager.AlphaBlend;
                for (int i = 0; i < _titleGlyphs.Length; i++)
                {
                    _titleGlyphs[i] = MetricsTitle[i].StringToRenderGlyphLine(_glyphMap);
                    _dataGlyphs[i] = new TextLineRenderer
                        {
                            GlyphMap = _glyphMap
                        };
                }
                // These two values do not change over the component's lifetime, so they are set
                // once here rather than in Draw.
                _dataGlyphs[(int) Metrics.GraphicsApi].Text = GraphicsDevice.Info.RenderingApi + " " + GraphicsDevice.Info.Version;
                _dataGlyphs[(int) Metrics.AudioApi].Text = Game.AudioDevice.Info.RenderingApi.ToString();
            }
        }
        
        /// <summary>
        /// Occurs when component is deinitialized
        /// </summary>
        protected override void OnDeinitialize()
        {
            _glyphMap.Release();
        }


        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            if (_sampler.Sample(time.ElapsedTime.Ticks))
            {
                // "{0:N1}" gives one decimal place with the current culture's group separators,
                // e.g. 1234.56 becomes "1,234.6" in an English culture.
                _dataGlyphs[0].Text = string.Format("{0:N1}", _sampler.SamplesPerInterval);
            }
            int yShift = _glyphMap.LineHeight;
            int y = 0;
            // The capacity counts glyphs from every row, including rows hidden by DisplayMask, so
            // it is an upper bound on the quads drawn.
            int textLength = 0;
            for (int i = 0; i < _titleGlyphs.Length; i++)
            {
                textLength += _titleGlyphs[i].Count + _dataGlyphs[i].RenderGlyphLine.Count;
            }
            renderSupport.BatchStateManager.PushStates(_blendState);
            var qb = renderSupport.QuadBatch;
            // The batch is begun with the first title's texture, so every row is drawn from that
            // one texture.
            qb.BeginBatch(_titleGlyphs[0].Texture, textLength);
            for (int i = 0; i < _titleGlyphs.Length; i++)
            {
                // Bit i of the mask selects metric i; e.g. mask 5 draws rows 0 and 2.
                if (((1 << i) & DisplayMask) != 0)
                {
                    RenderGlyphLine rgl = _titleGlyphs[i];
                    rgl.Render(0, rgl.Count, 0, Position + new Vector2D(0, y), Origin, Transform, Color, renderSupport.QuadBatch);
                    rgl = _dataGlyphs[i].RenderGlyphLine;
                    // The value starts where the title's bounds end, on the same row.
                    rgl.Render(0, rgl.Count, 0, Position + new Vector2D(_titleGlyphs[i].Bounds.Width, y), Origin, Transform, Color, renderSupport.QuadBatch);
                    // y advances only for rows that are drawn, so hidden metrics leave no gaps.
                    y += yShift;
                }
            }
            // Pops the blend state pushed before the batch, which keeps the state stack balanced.
            renderSupport.BatchStateManager.PopStates();
        }

        /// <summary>
        /// Gets display mask for specified metrics set
        /// </summary>
        /// <param name="metrics">Metrics</param>
        /// <returns>Display mask</returns>
        public static uint GetDisplayMask(params Metrics[] metrics)
        {
            uint mask = 0;
            for (int i = 0; i < metrics.Length; i++)
            {
                // Example: metrics with values 0 and 2 give 1 | 4 = 5; a repeated metric leaves
                // the mask unchanged.
                mask |= 1u << (int) metrics[i];
            }
            return mask;
        }
    }
}
