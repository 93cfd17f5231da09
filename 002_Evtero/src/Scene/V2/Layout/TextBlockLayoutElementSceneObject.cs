/*
 * A layout element scene object for multiline text. It passes the content's renderer to a
 * TextBlockLayoutElement and exposes that element's preferred size as a property.
 */
using Evtero.Components;
using Evtero.Layouts;
using Evtero.Scene.V2;

namespace Evtero.Scene.V2.Layout
{
    public class TextBlockLayoutElementSceneObject : LayoutElementContentSceneObject<MultilineTextRendererSceneObject, TextBlockLayoutElement>
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // The property key is PreferredSize and maps to the element's PrefferedSize member.
            map.Register<TextBlockLayoutElementSceneObject, Size>(
                "PreferredSize", (o, v) => o.LayoutElement.PrefferedSize = v, o => o.LayoutElement.PrefferedSize);

            // The generic layout element registrations are added after this entry.
            return LayoutElementSceneObject<TextBlockLayoutElement>.RegisterProperties(map);
        }

        public TextBlockLayoutElementSceneObject(Game game) : base(game, new TextBlockLayoutElement())
        {
        }

        protected override void SetContentInternal(MultilineTextRendererSceneObject content)
        {
            // Only the content's TextRenderer is stored, not the scene object itself.
            LayoutElement.TextBlockRenderer = content.TextRenderer;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }
    }
}
