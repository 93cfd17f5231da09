/*
 * A text scene object whose line renderer draws several layers, each with its own bitmap glyph
 * map. Font names are set per layer through the FontName1/FontName2 properties. The fonts are
 * loaded through the content manager on initialize and cleared on deinitialize.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Renderers;
using Evtero.Text;

namespace Evtero.Scene.V2
{
    public class LayeredBitmap2TextSceneObject : TextRendererSceneObject
    {

        /// <summary>
        /// The static map is built once by running this class's registrations and then the
        /// inherited ones.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<LayeredBitmap2TextSceneObject, string>(
                "FontName1", (o, v) => o.FontNames[0] = v, o => o.FontNames[0]);
            map.Register<LayeredBitmap2TextSceneObject, string>(
                "FontName2", (o, v) => o.FontNames[1] = v, o => o.FontNames[1]);

            // Chaining adds the base text-renderer properties after the two font-name entries.
            return TextRendererSceneObject.RegisterProperties(map);
        }

        public readonly IContentManager ContentManager;
        public readonly string[] FontNames;

        public LayeredBitmap2TextSceneObject(Game game, IContentManager manager) : this(game, manager, 2) { }

        /// <summary>
        /// layersCount sizes both FontNames and the layered renderer, so layer i and FontNames[i]
        /// match. The FontName1 and FontName2 setters need at least two layers.
        /// </summary>
        protected LayeredBitmap2TextSceneObject(Game game, IContentManager manager, int layersCount) : base(game, new LayeredTextLineRenderer(layersCount))
        {
            this.FontNames = new string[layersCount];
            this.ContentManager = manager;
        }

        public LayeredTextLineRenderer LayeredTextLineRenderer => (LayeredTextLineRenderer)this.TextLineRenderer;

        protected override void OnInitialize()
        {
            base.OnInitialize();

            for (int i = 0; i < this.FontNames.Length; i++)
            {
                // A layer with a null or empty name is skipped and keeps its current glyph map.
                if (!string.IsNullOrEmpty(this.FontNames[i]))
                {
                    this.LayeredTextLineRenderer[i] = this.ContentManager.Load<BitmapGlyphMap>(this.FontNames[i]);
                }
            }
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            for (int i = 0; i < this.FontNames.Length; i++)
            {
                // Every layer is reset to null, including layers that never had a font loaded.
                this.LayeredTextLineRenderer[i] = null;
            }
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
    }
}
