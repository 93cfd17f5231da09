/*
 * JSON-mapped action that applies a value to a named property through an operation, over a
 * duration.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class DiscreteActionResource
    {
        [JsonMember("value")]
        public object Value;

        [JsonMember("duration")]
        public float Duration;

        [JsonMember("operation")]
        public Operation Operation;

        [JsonMember("property")]
        public string PropertyName;
    }
}
