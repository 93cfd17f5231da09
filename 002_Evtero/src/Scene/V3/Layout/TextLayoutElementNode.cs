/*
 * Lets a single-line text renderer node act as a layout element by passing its line renderer to a
 * TextLayoutElement.
 */
using Evtero.Content;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
    public class TextLayoutElementNode : LayoutElementContentNode<TextRendererNode, TextLayoutElement>
    {
        public TextLayoutElementNode(Game game, int capacity = 0) : base(game, new TextLayoutElement(), capacity)
        {
        }

        protected override void SetContentInternal(TextRendererNode content)
        {
            // Runs whenever content is set, and replaces the element's renderer with the new
            // content's one.
            LayoutElement.TextLineRenderer = content.TextLineRenderer;
        }
    }
}
