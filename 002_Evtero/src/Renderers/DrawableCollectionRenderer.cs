/*
 * Draws the visible components of a GameComponentCollection through this renderer's RenderSupport;
 * the base class calls DoRender once the device is pointed at the target texture.
 */
using Evtero.Components;
using Evtero.Graphics;

namespace Evtero.Renderers
{
    /// <summary>
    /// Renders the visible components of a collection, in draw order.
    /// </summary>
    public class DrawableCollectionRenderer<T> : RenderTargetRenderer where T : GameComponent
    {
        readonly GameComponentCollection<T> _components;

        public DrawableCollectionRenderer(RenderSupport renderSupport, GameComponentCollection<T> components)
            : base(renderSupport)
        {
            _components = components;
        }

        protected override void DoRender(GameTime time)
        {
            var visible = _components.VisibleComponents;
            var comps = visible.Collection;
            // Reads the backing array directly and stops at visible.Count, so only its first Count
            // entries are drawn.
            for (int i = 0; i < visible.Count; i++) comps[i].Draw(time, RenderSupport);
        }
    }
}
