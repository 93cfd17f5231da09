/*
 * Names an action and the id of its target, both read from JSON.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class TreeActionResource
    {
        [JsonMember("name")]
        public string ActionName;

        [JsonMember("target")]
        public string TargetId;
    }
}
