/*
 * Named top-level scene entries; each value is a scene object or another parsed description, keyed
 * by its JSON name.
 */
using System.Collections.Generic;

namespace Evtero.Resource.Scene.V2
{
    public class SceneResource
    {
        public readonly Dictionary<string, object> Objects;

        public SceneResource()
        {
            Objects = new Dictionary<string, object>();
        }
    }
}
