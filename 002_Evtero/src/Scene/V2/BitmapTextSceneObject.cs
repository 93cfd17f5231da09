/*
 * Draws text with a bitmap font that is loaded by FontName from the content manager and attached
 * to the TextLineRenderer passed to the base. The font is loaded in OnInitialize, so FontName must
 * be set before initialization to take effect. On deinitialization the glyph map is cleared.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Models;
using Evtero.Renderers;
using Evtero.Text;

namespace Evtero.Scene.V2
{
    public class BitmapTextSceneObject : TextRendererSceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        
        public readonly IContentManager ContentManager;
        public string FontName;

        public BitmapTextSceneObject(Game game, IContentManager manager)
            : base(game, new TextLineRenderer())
        {
            ContentManager = manager;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
        
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<BitmapTextSceneObject, string>(
                "FontName",
                (o, v) => o.FontName = v,
                o => o.FontName);
            return TextRendererSceneObject.RegisterProperties(map);
        }
        
        /// <summary>
        /// Casting back is valid because the constructor always hands the base a TextLineRenderer.
        /// </summary>
        public TextLineRenderer NormalTextLineRenderer { get { return (TextLineRenderer)TextLineRenderer; } }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // A null or empty FontName skips the load and leaves the renderer's glyph map as it
            // is.
            if (!string.IsNullOrEmpty(FontName))
                NormalTextLineRenderer.GlyphMap = ContentManager.Load<BitmapGlyphMap>(FontName);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            NormalTextLineRenderer.GlyphMap = null;
        }
    }
}
