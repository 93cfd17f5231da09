/*
 * Root of a state machine: a full StateResource plus repost targets and a repost-to-child flag.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class StateMachineResource : StateResource
    {
        [JsonMember("repostTargets")]
        public string[] RepostTargets;

        [JsonMember("repostToChild")]
        public bool RepostToChild;
    }
}
