/*
 * Iterations comes from JSON; Action is set separately by JsonActionsProvider.Repeat.
 */
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class RepeatActionResource
    {
        [JsonMember("iterations")]
        public int Iterations;

        public object Action;
    }
}
