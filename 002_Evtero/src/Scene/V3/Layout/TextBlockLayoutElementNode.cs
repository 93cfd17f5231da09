/*
 * Lets a multiline text renderer node act as a layout element. The TextBlockLayoutElement receives
 * the node's text renderer when content is set, and the property map adds a "PreferredSize"
 * property on top of the generic layout element properties.
 */
using Evtero.Content;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
    public class TextBlockLayoutElementNode : LayoutElementContentNode<MultilineTextRendererNode, TextBlockLayoutElement>
    {
        public TextBlockLayoutElementNode(Game game, int capacity = 0) : base(game, new TextBlockLayoutElement(), capacity)
        {
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            // PreferredSize is the only property this class adds. The name is bound to the
            // element's PrefferedSize member.
            map.Register<TextBlockLayoutElementNode, Size>("PreferredSize",
                (o, v) => o.LayoutElement.PrefferedSize = v,
                o => o.LayoutElement.PrefferedSize, default(Size));

            return LayoutElementNode<TextBlockLayoutElement>.RegisterProperties(map);
        }

        protected override void SetContentInternal(MultilineTextRendererNode content)
        {
            // Replaces the element's renderer each time new content is set.
            LayoutElement.TextBlockRenderer = content.TextRenderer;
        }
    }
}
