/*
 * Extends the layered text object to three layers and adds a FontName3 property for the third
 * layer. Its own property map replaces the base static map through `new` and is returned by
 * GetPropertyMap.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Renderers;
using Evtero.Text;
using Evtero.Utils;

namespace Evtero.Scene.V2
{
    public class LayeredBitmap3TextSceneObject : LayeredBitmap2TextSceneObject
    {
        public static new readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<LayeredBitmap3TextSceneObject, string>(
                "FontName3", (o, v) => o.FontNames[2] = v, o => o.FontNames[2]);

            // Chaining to the two-layer registration keeps FontName1, FontName2 and the text
            // properties in this map.
            return LayeredBitmap2TextSceneObject.RegisterProperties(map);
        }

        public LayeredBitmap3TextSceneObject(Game game, IContentManager manager) : base(game, manager, 3) { }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
    }
}
