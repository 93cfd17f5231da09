/*
 * One scene node. The attribute-mapped members come from JSON. Properties, Effect, GpuStates and
 * Children have no mapping and are filled by JsonSceneProvider, where each array is null when it
 * is absent or empty.
 */
using System.Collections.Generic;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class SceneObjectResource
    {
        [JsonMember("type")]
        public string Type;

        [JsonMember("template")]
        public string Template;

        [JsonMember("animation")]
        public string Animation;

        [JsonMember("statemachine")]
        public string StateMachine;

        [JsonMember("producerId")]
        public string[] ProducerId;

        public Dictionary<string, object> Properties { get; set; }

        public object Effect;

        public object[] GpuStates;

        public object[] Children;
    }
}
