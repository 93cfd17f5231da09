/*
 * Pairs a duration read from JSON with an action object that has no JsonMember binding.
 */
using System;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class TimedActionResource
    {
        [JsonMember("duration")]
        public float Duration;

        public object Action;
    }
}
