/*
 * Draws text as textured quads. Each renderer asks a render provider for glyph quads, a texture
 * and a scale, then TextQuads turns every quad into a batch quad placed relative to origin.
 * TextLineRenderer sends text and spacing settings to a GlyphLineProvider, and layout settings
 * such as clip, stretch, alignment and Size to a RenderGlyphLineProvider built over it.
 * LayeredTextLineRenderer keeps one TextLineRenderer per layer, writes each setting to all of them
 * and reads it back from layer 0. TextBlockRenderer follows the same split for wrapped blocks and
 * draws them line by line, with sub-glyph layers before glyphs.
 */
using System;
using Evtero.Graphics;
using Evtero.Graphics.Batching;
using Evtero.Text;

namespace Evtero.Renderers
{
    /// <summary>
    /// A single line of text drawn into an area of Size.
    /// </summary>
    public interface ITextLineRenderer
    {
        string Text { get; set; }
        float LetterSpacing { get; set; }
        bool Clip { get; set; }
        bool UseKerning { get; set; }
        bool UseAdvance { get; set; }
        StretchMode StretchMode { get; set; }
        StretchDirection StretchDirection { get; set; }
        HAlignment HorizontalAlignment { get; set; }
        VAlignment VerticalAlignment { get; set; }
        Size Size { get; set; }
        /// <summary>
        /// Both implementations here round the scaled bounds up to whole units, and the layered one
        /// takes the largest layer in each dimension.
        /// </summary>
        Size TextBounds { get; }
        void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch);
    }

    /// <summary>
    /// Shared helpers that turn RenderQuads, given in unscaled units, into batch quads and measure
    /// scaled bounds.
    /// </summary>
    static class TextQuads
    {
        /// <summary>
        /// Begins one batch on texture with room for count quads, then adds each quad scaled by
        /// scale. All quads share position and transform and are spread out through their local
        /// origin. A null texture or a zero count returns before any batch is begun.
        /// </summary>
        public static void Draw(Texture2D texture, RenderQuad[] quads, int count, Vector2D scale, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            if (texture == null || count == 0) return;
            quadBatch.BeginBatch(texture, count);
            for (int i = 0; i < count; i++)
            {
                var q = quads[i];
                float w = (q.X2 - q.X1) * scale.X, h = (q.Y2 - q.Y1) * scale.Y;
                // Quads with no area are skipped, for example X1 = X2 = 10 gives w = 0. The batch
                // was still sized for them through count.
                if (w == 0 || h == 0) continue;
                // The quad's own origin is origin minus its scaled top-left corner. For example,
                // origin (0,0), scale (2,2), X1 = 5 and Y1 = 3 give local (-10,-6), so with an
                // identity transform the quad starts 10 right and 6 down from position.
                var local = new Vector2D(origin.X - q.X1 * scale.X, origin.Y - q.Y1 * scale.Y);
                quadBatch.AddQuad(position.X, position.Y, w, h, local, transform, color, q.U1, q.V1, q.U2, q.V2);
            }
        }

        /// <summary>
        /// Draws each layer, which is the first index of the array, as its own run in layer order.
        /// Draw takes a one-dimensional array, so each row is first copied into a buffer.
        /// </summary>
        public static void DrawLayers(Texture2D texture, RenderQuad[,] quads, int count, Vector2D scale, Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            int layers = quads.GetLength(0);
            // Count is capped at the array's second dimension so a row is never read past its end.
            // For example, 12 glyphs with a [2,10] array draw 10 quads per layer.
            count = Math.Min(count, quads.GetLength(1));
            // One buffer serves every layer; each pass overwrites its first count entries before
            // drawing.
            var row = new RenderQuad[count];
            for (int l = 0; l < layers; l++)
            {
                for (int i = 0; i < count; i++) row[i] = quads[l, i];
                Draw(texture, row, count, scale, position, origin, transform, color, quadBatch);
            }
        }

        public static Size ToSize(SizeF bounds, Vector2D scale)
        {
            // Rounds up after scaling, so a width of 10.2 at scale 1.5 gives 15.3 and then 16. Any
            // fraction counts as a whole unit.
            return new Size((int)Math.Ceiling(bounds.Width * scale.X), (int)Math.Ceiling(bounds.Height * scale.Y));
        }
    }

    /// <summary>
    /// A line of text in one glyph map; the glyph map's sub-layers are drawn under the glyphs.
    /// </summary>
    public class TextLineRenderer : ITextLineRenderer
    {
        /// <summary>
        /// Holds the glyph map, text, letter spacing, kerning and advance settings, which are read
        /// through _renderProvider.
        /// </summary>
        readonly GlyphLineProvider _glyphLineProvider;
        /// <summary>
        /// Wraps _glyphLineProvider; the clip, stretch, alignment and Size properties below are set
        /// on this provider, not on the inner one.
        /// </summary>
        readonly RenderGlyphLineProvider _renderProvider;

        public TextLineRenderer()
        {
            _glyphLineProvider = new GlyphLineProvider();
            _renderProvider = new RenderGlyphLineProvider(_glyphLineProvider);
        }

        public AbstractGlyphMap GlyphMap
        {
            get { return _glyphLineProvider.GlyphMap; }
            set { _glyphLineProvider.GlyphMap = value; }
        }

        public string Text
        {
            get { return _glyphLineProvider.Text; }
            set { _glyphLineProvider.Text = value; }
        }

        public float LetterSpacing
        {
            get { return _glyphLineProvider.LetterSpacing; }
            set { _glyphLineProvider.LetterSpacing = value; }
        }

        public bool UseKerning
        {
            get { return _glyphLineProvider.UseKerning; }
            set { _glyphLineProvider.UseKerning = value; }
        }

        public bool UseAdvance
        {
            get { return _glyphLineProvider.UseAdvance; }
            set { _glyphLineProvider.UseAdvance = value; }
        }

        public RenderGlyphLine RenderGlyphLine
        {
            // Fetched from the render provider on every access, the same call that Draw and
            // TextBounds make.
            get { return _renderProvider.GetRenderGlyphLine(); }
        }

        /// <summary>
        /// Maps only to horizontal clipping; a single line has no vertical clip setting here.
        /// </summary>
        public bool Clip
        {
            get { return _renderProvider.HorizontalClip; }
            set { _renderProvider.HorizontalClip = value; }
        }

        public StretchMode StretchMode
        {
            get { return _renderProvider.StretchMode; }
            set { _renderProvider.StretchMode = value; }
        }

        public StretchDirection StretchDirection
        {
            get { return _renderProvider.StretchDirection; }
            set { _renderProvider.StretchDirection = value; }
        }

        public HAlignment HorizontalAlignment
        {
            get { return _renderProvider.HorizontalAlignment; }
            set { _renderProvider.HorizontalAlignment = value; }
        }

        public VAlignment VerticalAlignment
        {
            get { return _renderProvider.VerticalAlignment; }
            set { _renderProvider.VerticalAlignment = value; }
        }

        public Size Size
        {
            get { return _renderProvider.Size; }
            set { _renderProvider.Size = value; }
        }

        /// <summary>
        /// The size of the line as drawn (its bounds times the stretch scale).
        /// </summary>
        public Size TextBounds
        {
            get
            {
                var line = _renderProvider.GetRenderGlyphLine();
                return TextQuads.ToSize(line.Bounds, line.Scale);
            }
        }

        /// <summary>
        /// Fetches the render line once and uses its texture, count and scale for both passes,
        /// sub-glyph layers first and glyphs second.
        /// </summary>
        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            var line = _renderProvider.GetRenderGlyphLine();
            TextQuads.DrawLayers(line.Texture, line.RenderSubGlyphs, line.Count, line.Scale, position, origin, transform, color, quadBatch);
            TextQuads.Draw(line.Texture, line.RenderGlyphs, line.Count, line.Scale, position, origin, transform, color, quadBatch);
        }
    }

    /// <summary>
    /// The same line drawn in several glyph maps, one over the other from layer 0 up; a layer
    /// without a glyph map draws nothing. The settings apply to every layer.
    /// </summary>
    public class LayeredTextLineRenderer : ITextLineRenderer
    {
        readonly TextLineRenderer[] _layers;

        /// <summary>
        /// Creates one separate TextLineRenderer per layer. A count of zero leaves an empty array:
        /// getters then return defaults, and Draw and TextBounds do nothing. A negative count
        /// throws when the array is created.
        /// </summary>
        public LayeredTextLineRenderer(int layersCount)
        {
            _layers = new TextLineRenderer[layersCount];
            for (int i = 0; i < layersCount; i++) _layers[i] = new TextLineRenderer();
        }

        /// <summary>
        /// Reaches one layer's glyph map; layer must lie from 0 to layersCount - 1, or the array
        /// access throws.
        /// </summary>
        public AbstractGlyphMap this[int layer]
        {
            get { return _layers[layer].GlyphMap; }
            set { _layers[layer].GlyphMap = value; }
        }

        /// <summary>
        /// Reads from layer 0 only. Set writes every layer alike, so layer 0 stands for all of them
        /// as long as settings are changed through this class.
        /// </summary>
        T Get<T>(Func<TextLineRenderer, T> get)
        {
            return _layers.Length > 0 ? get(_layers[0]) : default(T);
        }

        void Set(Action<TextLineRenderer> set)
        {
            for (int i = 0; i < _layers.Length; i++) set(_layers[i]);
        }

        /// <summary>
        /// Every property goes through Get and Set, so a value written here reaches every layer at
        /// once.
        /// </summary>
        public string Text { get { return Get(r => r.Text); } set { Set(r => r.Text = value); } }
        public float LetterSpacing { get { return Get(r => r.LetterSpacing); } set { Set(r => r.LetterSpacing = value); } }
        public bool Clip { get { return Get(r => r.Clip); } set { Set(r => r.Clip = value); } }
        public bool UseKerning { get { return Get(r => r.UseKerning); } set { Set(r => r.UseKerning = value); } }
        public bool UseAdvance { get { return Get(r => r.UseAdvance); } set { Set(r => r.UseAdvance = value); } }
        public StretchMode StretchMode { get { return Get(r => r.StretchMode); } set { Set(r => r.StretchMode = value); } }
        public StretchDirection StretchDirection { get { return Get(r => r.StretchDirection); } set { Set(r => r.StretchDirection = value); } }
        public HAlignment HorizontalAlignment { get { return Get(r => r.HorizontalAlignment); } set { Set(r => r.HorizontalAlignment = value); } }
        public VAlignment VerticalAlignment { get { return Get(r => r.VerticalAlignment); } set { Set(r => r.VerticalAlignment = value); } }
        public Size Size { get { return Get(r => r.Size); } set { Set(r => r.Size = value); } }

        /// <summary>
        /// The largest bounds of the layers.
        /// </summary>
        public Size TextBounds
        {
            get
            {
                // Widens width and height separately, so the result can join the width of one
                // layer with the height of another.
                var size = Size.Empty;
                for (int i = 0; i < _layers.Length; i++)
                {
                    var b = _layers[i].TextBounds;
                    size = new Size(Math.Max(size.Width, b.Width), Math.Max(size.Height, b.Height));
                }
                return size;
            }
        }

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            // Layers draw in index order, and each finishes its own sub-glyph and glyph passes
            // before the next layer starts.
            for (int i = 0; i < _layers.Length; i++) _layers[i].Draw(position, origin, transform, color, quadBatch);
        }
    }

    /// <summary>
    /// Several lines of text wrapped to FormatBounds (no wrapping when empty) and drawn into an
    /// area of Size.
    /// </summary>
    public class TextBlockRenderer
    {
        readonly GlyphBlockProvider _glyphBlockProvider;
        readonly RenderGlyphBlockProvider _renderProvider;

        public TextBlockRenderer()
        {
            // The block provider gets its own MarkupCreator, GlyphBlockCreator and
            // StringTokenizer, and nothing outside this constructor can replace them.
            _glyphBlockProvider = new GlyphBlockProvider(new MarkupCreator(), new GlyphBlockCreator(), new StringTokenizer());
            _renderProvider = new RenderGlyphBlockProvider(_glyphBlockProvider);
        }

        public AbstractGlyphMap GlyphMap
        {
            get { return _glyphBlockProvider.GlyphMap; }
            set { _glyphBlockProvider.GlyphMap = value; }
        }

        public string Text
        {
            get { return _glyphBlockProvider.Text; }
            set { _glyphBlockProvider.Text = value; }
        }

        public float LineSpacing
        {
            get { return _glyphBlockProvider.LineSpacing; }
            set { _glyphBlockProvider.LineSpacing = value; }
        }

        public float LetterSpacing
        {
            get { return _glyphBlockProvider.LetterSpacing; }
            set { _glyphBlockProvider.LetterSpacing = value; }
        }

        public bool UseKerning
        {
            get { return _glyphBlockProvider.UseKerning; }
            set { _glyphBlockProvider.UseKerning = value; }
        }

        public bool UseAdvance
        {
            get { return _glyphBlockProvider.UseAdvance; }
            set { _glyphBlockProvider.UseAdvance = value; }
        }

        public bool VerticalJustify
        {
            get { return _glyphBlockProvider.VerticalJustify; }
            set { _glyphBlockProvider.VerticalJustify = value; }
        }

        /// <summary>
        /// Goes to the block provider as its wrapping bounds, while Size below goes to the render
        /// provider as the drawing area, so the two can differ.
        /// </summary>
        public Size FormatBounds
        {
            get { return _glyphBlockProvider.Bounds; }
            set { _glyphBlockProvider.Bounds = value; }
        }

        public bool HorizontalClip
        {
            get { return _renderProvider.HorizontalClip; }
            set { _renderProvider.HorizontalClip = value; }
        }

        public bool VerticalClip
        {
            get { return _renderProvider.VerticalClip; }
            set { _renderProvider.VerticalClip = value; }
        }

        public StretchMode StretchMode
        {
            get { return _renderProvider.StretchMode; }
            set { _renderProvider.StretchMode = value; }
        }

        public StretchDirection StretchDirection
        {
            get { return _renderProvider.StretchDirection; }
            set { _renderProvider.StretchDirection = value; }
        }

        public HAlignment HorizontalAlignment
        {
            get { return _renderProvider.HorizontalAlignment; }
            set { _renderProvider.HorizontalAlignment = value; }
        }

        public VAlignment VerticalAlignment
        {
            get { return _renderProvider.VerticalAlignment; }
            set { _renderProvider.VerticalAlignment = value; }
        }

        public Size Size
        {
            get { return _renderProvider.Size; }
            set { _renderProvider.Size = value; }
        }

        public Size TextBounds
        {
            get
            {
                // Same rounding as for a single line: the block's bounds are scaled by its scale
                // and rounded up.
                var block = _renderProvider.GetRenderGlyphBlock();
                return TextQuads.ToSize(block.Bounds, block.Scale);
            }
        }

        public void Draw(Vector2D position, Vector2D origin, Matrix2D transform, Color color, IQuadBatch quadBatch)
        {
            // Every line shares the block's texture and scale. A null line array draws nothing,
            // and a line without glyphs is skipped together with its sub-glyphs.
            var block = _renderProvider.GetRenderGlyphBlock();
            var lines = block.RenderGlyphLines;
            if (lines == null) return;
            for (int i = 0; i < lines.Length; i++)
            {
                var line = lines[i];
                if (line.RenderGlyphs == null) continue;
                // Sub-glyph layers are optional per line. When present they are drawn before that
                // line's glyphs, using the glyph count, which DrawLayers caps at the sub-glyph
                // array's width.
                if (line.RenderSubGlyphs != null)
                    TextQuads.DrawLayers(block.Texture, line.RenderSubGlyphs, line.RenderGlyphs.Length, block.Scale, position, origin, transform, color, quadBatch);
                TextQuads.Draw(block.Texture, line.RenderGlyphs, line.RenderGlyphs.Length, block.Scale, position, origin, transform, color, quadBatch);
            }
        }
    }
}
