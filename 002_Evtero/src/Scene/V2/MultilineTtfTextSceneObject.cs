/*
 * Extends the multiline text object with a TrueType glyph map, loaded by font name through an
 * IContentManager. Bold and font size are stored in fields and pushed to the glyph map whenever
 * one exists. Before initialization they are only stored; OnInitialize copies them onto the newly
 * loaded map before handing it to the text renderer. Deinitialization detaches the map from the
 * renderer and disposes it.
 */
using System.Drawing;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Text;
using OTK = OpenTK.Graphics.ES20;


namespace Evtero.Scene.V2
{
    /// <summary>
    /// Multiline text renderer capable of loading TrueType fonts.
    /// </summary>
    public class MultilineTtfTextSceneObject : MultilineTextRendererSceneObject
    {
        private bool _bold;
        private int _fontSize;

        private TtfGlyphMap _glyphMap;

        public readonly IContentManager ContentManager;

        public string FontName;

        public bool PremultAlpha;

        public MultilineTtfTextSceneObject(Game game, IContentManager manager) : base(game)
        {
            PremultAlpha = true;
            // Starts at 16. The glyph map is still null at this point, so only the field is set,
            // and the value waits for OnInitialize.
            FontSize = 16;
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MultilineTtfTextSceneObject, string>(
                "FontName",
                (o, v) => o.FontName = v,
                (o) => o.FontName);
            // The getter reads the backing field directly, which gives the same result as the
            // FontSize property.
            map.Register<MultilineTtfTextSceneObject, int>(
                "FontSize",
                (o, v) => o.FontSize = v,
                (o) => o._fontSize);
            map.Register<MultilineTtfTextSceneObject, bool>(
                "PremultAlpha",
                (o, v) => o.PremultAlpha = v,
                (o) => o.PremultAlpha);
            map.Register<MultilineTtfTextSceneObject, bool>(
                "Bold",
                (o, v) => o.Bold = v, 
                (o) => o._bold);
            return MultilineTextRendererSceneObject.RegisterProperties(map);
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Get/Set bold.
        /// </summary>
        public bool Bold
        {
            get { return _bold; }
            set
            {
                // Setting the current value again does nothing, so the glyph map is touched only
                // on an actual change.
                if (_bold != value)
                {
                    _bold = value;
                    if (_glyphMap != null) _glyphMap.Bold = value;
                }
            }
        }

        public int FontSize
        {
            get { return _fontSize; }
            set
            {
                // As with Bold, a change made before the glyph map is loaded is kept in the field
                // and applied later by OnInitialize.
                if (_fontSize != value)
                {
                    _fontSize = value;
                    if (_glyphMap != null)
                    {
                        _glyphMap.Size = value;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base initialization first, then loads the font only when FontName is set. An
        /// empty or null name, or a load that returns null, leaves the renderer's glyph map as it
        /// was.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!string.IsNullOrEmpty(FontName))
            {
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
                if (_glyphMap != null)
                {
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _fontSize;
                    TextRenderer.GlyphMap = _glyphMap;
                }
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // The renderer is cleared before the map is disposed, so it no longer refers to a
            // disposed glyph map.
            TextRenderer.GlyphMap = null;
            if (_glyphMap != null) _glyphMap.Dispose();
        }
    }
}
