/*
 * Lets a sprite renderer node act as a layout element by handing its renderer to a
 * SpriteLayoutElement.
 */
using Evtero.Content;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
    public class SpriteLayoutElementNode : LayoutElementContentNode<SpriteRendererNode, SpriteLayoutElement>
    {
        public SpriteLayoutElementNode(Game game, int capacity = 0) : base(game, new SpriteLayoutElement(), capacity)
        {
        }

        protected override void SetContentInternal(SpriteRendererNode content)
        {
            // Runs whenever content is set, and replaces the element's renderer with the one from
            // the new content.
            LayoutElement.SpriteRenderer = content.SpriteRenderer;
        }
    }
}
