/*
 * One effect interface entry. TypeName comes from JSON, and Type is looked up from it afterwards.
 */
using System;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class EffectResource
    {
        public Type Type;

        [JsonMember("type")]
        public string TypeName;
    }
}
