/*
 * Renders text with a TrueType glyph map loaded by FontName from an IContentManager during
 * OnInitialize. Bold and FontSize are stored in fields, applied to the glyph map when it loads,
 * and forwarded straight to it while one is loaded. OnDeinitialize detaches the glyph map from the
 * TextLineRenderer and then disposes it.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Scene;
using Evtero.Text;
using Evtero.Utils;

namespace Evtero.Scene.V2
{
    public class TtfTextSceneObject : TextRendererSceneObject
    {
        new public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public readonly IContentManager ContentManager;
        public string FontName;
        private int _fontSize;
        private bool _bold;
        private TtfGlyphMap _glyphMap;
        public bool PremultAlpha;

        public TtfTextSceneObject(Game game, IContentManager contentManager)
            : base(game, new TextLineRenderer())
        {
            this.ContentManager = contentManager;
            PremultAlpha = true;
            // Goes through the property setter, but no glyph map exists yet, so 16 is only stored
            // and applied when OnInitialize loads the font; the property map's default of 0
            // differs from this.
            FontSize = 16;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<TtfTextSceneObject, string>("FontName", (o, v) => o.FontName = v, o => o.FontName, null);
            // Setters go through the properties so a loaded glyph map updates at once, while
            // getters read the fields directly.
            map.Register<TtfTextSceneObject, int>(
                "FontSize", (o, v) => o.FontSize = v, o => o._fontSize, 0);
            map.Register<TtfTextSceneObject, bool>(
                "PremultAlpha", (o, v) => o.PremultAlpha = v, o => o.PremultAlpha, false);
            map.Register<TtfTextSceneObject, bool>(
                "Bold", (o, v) => o.Bold = v, o => o._bold, false);

            return TextRendererSceneObject.RegisterProperties(map);
        }

        public bool Bold
        {
            get { return _bold; }
            // The equality check leaves the glyph map untouched when the value is unchanged.
            set { if (_bold != value) { _bold = value; if (_glyphMap != null) _glyphMap.Bold = value; } }
        }

        public int FontSize
        {
            get { return _fontSize; }
            set { if (_fontSize != value) { _fontSize = value; if (_glyphMap != null) _glyphMap.Size = value; } }
        }

        /// <summary>
        /// The cast holds because the constructor always passes a TextLineRenderer.
        /// </summary>
        public TextLineRenderer NormalTextLineRenderer { get { return (TextLineRenderer)TextLineRenderer; } }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!String.IsNullOrEmpty(FontName))
            {
                _glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
                // If the load returns null, the renderer gets no glyph map and the stored Bold and
                // FontSize wait unused.
                if (_glyphMap != null)
                {
                    _glyphMap.Bold = _bold;
                    _glyphMap.Size = _fontSize;
                    NormalTextLineRenderer.GlyphMap = _glyphMap;
                }
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Detaching before Dispose stops the renderer from holding a disposed glyph map.
            NormalTextLineRenderer.GlyphMap = null;
            if (_glyphMap != null)
            {
                _glyphMap.Dispose();
            }
        }
    }
}
