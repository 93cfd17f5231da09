/*
 * State tree nodes. Child states, Id, OnEnter and both property dictionaries are set by
 * JsonStateMachineProvider, not by member mapping.
 */
using System.Collections.Generic;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class AbstractStateResource
    {
        /// <summary>
        /// Children keyed by id; created empty so that states can be added while parsing.
        /// </summary>
        public readonly Dictionary<string, AbstractStateResource> States; 

        public string Id;

        public object OnEnter;

        public Dictionary<string, object> SelfProperties;

        public Dictionary<string, object> OtherProperties;

        public AbstractStateResource()
        {
            States = new Dictionary<string, AbstractStateResource>();
        }
    }

    public class StateResource : AbstractStateResource
    {
        /// <summary>
        /// Filled only for 'state' entries; final states carry no transitions.
        /// </summary>
        public readonly List<AbstractTransitionResource> Transitions;

        [JsonMember("mode")]
        public ChildMode ChildMode;

        [JsonMember("initial")]
        public string InitialState;

        public StateResource()
        {
            Transitions = new List<AbstractTransitionResource>();
        }
    }

    public class FinalStateResource : AbstractStateResource
    {
    }
}
