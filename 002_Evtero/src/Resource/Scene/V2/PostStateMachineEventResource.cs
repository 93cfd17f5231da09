/*
 * JSON-mapped action naming a target object and an event id to post, with a doOnEnd flag.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class PostStateMachineEventResource
    {
        [JsonMember("target")]
        public string TargetObjectId;

        [JsonMember("eventId")]
        public string EventId;

        [JsonMember("doOnEnd")]
        public bool DoOnEnd;
    }
}
