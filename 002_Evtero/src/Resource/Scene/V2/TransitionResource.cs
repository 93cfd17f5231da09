/*
 * Describes scene state transitions read from JSON. The base class holds the transition id, the
 * target state id and an unbound Action object. One subclass adds an event id; the other adds an
 * object id, a state id, an action name and action parameters.
 */
using System;
using Evtero.Json;
using Evtero.Scene;

namespace Evtero.Resource.Scene.V2
{
    public class AbstractTransitionResource
    {
        [JsonMember("id")]
        public string Id;

        [JsonMember("target")]
        public string TargetStateId;

        public object Action;
    }

    public class IdEventTransitionResource : AbstractTransitionResource
    {
        [JsonMember("eventId")]
        public string EventId;
    }

    public class ActionTransitionResource : AbstractTransitionResource
    {
        [JsonMember("object")]
        public string ObjectId;

        [JsonMember("state")]
        public string StateId;

        [JsonMember("action")]
        public string ActionName;

        [JsonMember("genEvent")]
        public bool GenerateEvent;

        public object[] ActionParams;

        public ActionTransitionResource()
        {
            // GenerateEvent starts as true, so only a value from the genEvent key or from code can
            // clear it.
            GenerateEvent = true;
        }
    }
}
