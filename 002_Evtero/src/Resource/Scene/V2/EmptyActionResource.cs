/*
 * Action that carries only a duration, read from 'duration'.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class EmptyActionResource
    {
        [JsonMember("duration")]
        public float Duration;
    }
}
