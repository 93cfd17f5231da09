/*
 * Creates six predefined blend states once, at construction, and exposes them as read-only fields
 * so callers can use them directly. Each state comes from the base manager's GetResource, called
 * with the matching BlendDescription preset. The base manager is given the singleton
 * BlendDescriptionComparer to compare descriptions.
 */
using Evtero.Graphics.States;
using Evtero.Utils;

namespace Evtero.Graphics
{
    public class BlendStatesManager : AbstractStatesManager<BlendState, BlendDescription>
    {
        public readonly BlendState Disabled;

        public readonly BlendState AlphaBlend;

        public readonly BlendState NonPremultAlphaBlend;

        public readonly BlendState DisabledWriteMaskNone;

        public readonly BlendState AdditiveBlend;

        public readonly BlendState NonPremultAdditiveBlend;

        /// <summary>
        /// All six lookups run inside the constructor, so every field is set before the manager is
        /// returned to its creator.
        /// </summary>
        public BlendStatesManager(IThreadEnvironment environment, IGraphicsDevice device) : base(environment, device, StaticSingleton<BlendDescriptionComparer>.Instance)
        {
            Disabled = GetResource(BlendDescription.Disabled);
            AlphaBlend = GetResource(BlendDescription.AlphaBlend);
            NonPremultAlphaBlend = GetResource(BlendDescription.NonPremultAlphaBlend);
            DisabledWriteMaskNone = GetResource(BlendDescription.DisabledWriteMaskNone);
            AdditiveBlend = GetResource(BlendDescription.AdditiveBlend);
            NonPremultAdditiveBlend = GetResource(BlendDescription.NonPremultAdditiveBlend);
        }
    }
}
