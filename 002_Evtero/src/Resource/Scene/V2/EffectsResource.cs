/*
 * Collects the interface entries of one effect description. The list starts empty and is filled by
 * the caller.
 */
using System.Collections.Generic;

namespace Evtero.Resource.Scene.V2
{
    public class EffectsResource
    {
        public readonly List<EffectResource> Effects;

        public EffectsResource()
        {
            Effects = new List<EffectResource>();
        }
    }
}
