/*
 * A text edit node whose glyphs come from a TrueType glyph map loaded by FontName from the content
 * manager. Bold and FontSize are kept in fields and copied onto the glyph map both when it is
 * loaded and on any later change, so they can be set before or after initialization.
 * Deinitialization detaches the map from the line renderer and disposes it.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Text;

namespace Evtero.Scene.V3.Widgets
{
    public class TtfTextEditNode : AbstractTextEditNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        
        private bool _bold;
        private int _fontSize;
        private TtfGlyphMap _glyphMap;
        public readonly IContentManager ContentManager;
        public string FontName;

        public bool PremultAlpha;

        public TtfTextEditNode(Game game, IContentManager manager, int capacity)
            : base(game, capacity)
        {
            PremultAlpha = true;
            // Set through the property while no glyph map exists, so only the field changes here,
            // giving a default size of 16.
            FontSize = 16;
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TtfTextEditNode, string>(
                "FontName",
                (o, v) => o.FontName = v,
                o => o.FontName);
            map.Register<TtfTextEditNode, int>(
                "FontSize",
                (o, v) => o.FontSize = v,
                o => o._fontSize);
            map.Register<TtfTextEditNode, bool>(
                "PremultAlpha",
                (o, v) => o.PremultAlpha = v,
                o => o.PremultAlpha);
            map.Register<TtfTextEditNode, bool>(
                "Bold",
                (o, v) => o.Bold = v,
                o => o._bold);
            return AbstractTextEditNode.RegisterProperties(map);
        }

        public bool Bold
        {
            get { return _bold; }
            set
            {
                // The equality check skips pushing unchanged values to the glyph map.
                if (_bold != value)
                {
                    _bold = value;
                    if (_glyphMap != null)
                        _glyphMap.Bold = value;
                }
            }
        }

        public int FontSize
        {
            get { return _fontSize; }

            set
            {
                if (_fontSize != value)
                {
                    _fontSize = value;
                    if (_glyphMap != null)
                        _glyphMap.Size = value;
                }
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            if (!string.IsNullOrEmpty(FontName))
            {
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
                // A null load result leaves the renderer's glyph map unset instead of failing.
                if (_glyphMap != null)
                {
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _fontSize;
                    TextLineRenderer.GlyphMap = _glyphMap;
                }
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            TextLineRenderer.GlyphMap = null;
            // Disposed only after the renderer has stopped referencing it.
            if (_glyphMap != null)
                _glyphMap.Dispose();
        }
    }
}
