/*
 * Builds a hierarchical state machine description from JSON. GetStateMachineResource deserializes
 * the root, then ParseChildrenStates and ParseState walk the nested 'states' objects depth first
 * and attach each state to its parent under its key. The state kind is chosen from 'type' through
 * _stateFuncs, and plain states read their transitions, grouped by kind, through _transitionFuncs.
 * Entry and transition actions are built by the supplied JsonActionsProvider. When the new-style
 * member yields nothing, the older self and other animation lists are converted into equivalent
 * action resources.
 */
using System;
using System.Collections.Generic;
using Evtero.Dev;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class JsonStateMachineProvider
    {
        readonly Dictionary<string, Func<Dictionary<string, object>, AbstractStateResource>> _stateFuncs;
        readonly Dictionary<string, Func<Dictionary<string, object>, AbstractTransitionResource>> _transitionFuncs;
        /// <summary>
        /// Supplied by the caller; parses every onEnter and transition action.
        /// </summary>
        readonly JsonActionsProvider _actionsProvider;

        public JsonStateMachineProvider(JsonActionsProvider actionsProvider)
        {
            _actionsProvider = actionsProvider;

            _stateFuncs = new Dictionary<string, Func<Dictionary<string, object>, AbstractStateResource>>();
            _stateFuncs.Add("state", State);
            _stateFuncs.Add("finalState", (dict) => JsonDeserializer.Deserialize<FinalStateResource>(dict));
            _transitionFuncs = new Dictionary<string, Func<Dictionary<string, object>, AbstractTransitionResource>>();
            _transitionFuncs.Add("action", ActionTransition);
            _transitionFuncs.Add("idEvent", IdEventTransition);
        }

        public StateMachineResource GetStateMachineResource(Dictionary<string, object> dict)
        {
            StateMachineResource res = JsonDeserializer.Deserialize<StateMachineResource>(dict);
            ParseChildrenStates(dict, res);
            return res;
        }

        /// <summary>
        /// Only dictionary values under 'states' become states. A missing 'states' key or
        /// non-dictionary entries are skipped without a log.
        /// </summary>
        protected void ParseChildrenStates(Dictionary<string, object> dict, AbstractStateResource parent)
        {
            object value = null;
            dict.TryGetValue("states", out value);
            var valueDict = value as Dictionary<string, object>;
            if (valueDict != null)
            {
                foreach (string k in valueDict.Keys)
                {
                    value = valueDict[k];
                    var inner = value as Dictionary<string, object>;
                    if (inner != null)
                    {
                        ParseState(k, inner, parent);
                    }
                }
            }
        }

        protected void ParseState(string id, Dictionary<string, object> dict, AbstractStateResource parent)
        {
            object value = null;
            dict.TryGetValue("type", out value);
            // A state without a string 'type' is logged and skipped together with its whole
            // subtree, because children are parsed only after their parent is built.
            if (!(value is string))
            {
                Log.WriteLine("Error: No type in state " + id + " description");
                return;
            }
            Func<Dictionary<string, object>, AbstractStateResource> func = null;
            _stateFuncs.TryGetValue((string) value, out func);
            if (func != null)
            {
                AbstractStateResource res = func(dict);
                // The id comes from the key in the parent's 'states' object, not from the state's
                // own JSON.
                res.Id = id;
                dict.TryGetValue("selfProperties", out value);
                var propDict = value as Dictionary<string, object>;
                if (propDict != null)
                {
                    res.SelfProperties = propDict;
                }
                dict.TryGetValue("otherProperties", out value);
                propDict = value as Dictionary<string, object>;
                if (propDict != null)
                {
                    res.OtherProperties = propDict;
                }

                dict.TryGetValue("onEnter", out value);
                // CreateAction gives null for a missing or unrecognised onEnter, and then the
                // older selfEnterAction and otherEnterActions members are tried. If neither gives
                // anything, OnEnter is null.
                res.OnEnter = CreateAction(value) ??
                              ConvertOldAnimations(dict, "selfEnterAction", "otherEnterActions");

                // Keys within one 'states' object are distinct, so Add does not collide here. The
                // state is attached before its own children are parsed into it.
                parent.States.Add(id, res);

                ParseChildrenStates(dict, res);
            }
            else
            {
                Log.WriteLine("Error: Invalid state " + id + " type (" + value.ToString() + ")");
            }
        }

        /// <summary>
        /// A string passes through unchanged, a dictionary is parsed as an action (null if its type
        /// is unknown), and anything else, including null, gives null.
        /// </summary>
        private object CreateAction(object json)
        {
            if (json is string)
            {
                return json;
            }
            var dict = json as Dictionary<string, object>;
            if (dict != null)
            {
                return _actionsProvider.ParseActionResource(dict);
            }
            return null;
        }

        protected AbstractStateResource State(Dictionary<string, object> dict)
        {
            StateResource res = JsonDeserializer.Deserialize<StateResource>(dict);
            if (res != null)
            {
                object value = null;
                dict.TryGetValue("transitions", out value);
                var valueDict = value as Dictionary<string, object>;
                if (valueDict != null)
                {
                    Dictionary<string, object> groups = valueDict;
                    // Each key of 'transitions' names a transition kind and holds an array. For
                    // example, {"idEvent": [t1, t2]} builds two IdEventTransitionResource entries
                    // in array order. Non-array groups are ignored without a log, unknown kinds
                    // are logged, and builders returning null are skipped.
                    foreach (string g in groups.Keys)
                    {
                        object[] groupJsons = groups[g] as object[];
                        if (groupJsons != null)
                        {
                            Func<Dictionary<string, object>, AbstractTransitionResource> f = null;
                            _transitionFuncs.TryGetValue(g, out f);
                            if (f != null)
                            {
                                int length = groupJsons.Length;
                                for (int i = 0; i < length; i++)
                                {
                                    AbstractTransitionResource tr =
                                        f(groupJsons[i] as Dictionary<string, object>);
                                    if (tr != null)
                                    {
                                        res.Transitions.Add(tr);
                                    }
                                }
                            }
                            else
                            {
                                Log.WriteLine("Error: Invalid transition type - " + g);
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Converts the older animation members into one action. Example: self ["a"] with no others
        /// gives "a"; self ["a","b"] gives a Parallel of both; self ["a"] with others
        /// {"door":["open"]} gives a Parallel of "a" and a Tree action with ActionName open and
        /// TargetId door. An empty result gives null.
        /// </summary>
        private object ConvertOldAnimations(Dictionary<string, object> source, string selfName, string otherName)
        {
            var list = default(List<object>);
            object[] own = null;

            if (source.ContainsKey(selfName))
            {
                own = source[selfName] as object[];
            }

            Dictionary<string, object> others = null;
            if (source.ContainsKey(otherName))
            {
                others = source[otherName] as Dictionary<string, object>;
            }

            if (own != null)
            {
                // With no other targets, the own list is returned directly without building the
                // list below.
                if (others == null)
                {
                    if (own.Length == 1)
                        return own[0];
                    else if (own.Length > 1)
                        return new ParallelActionResource
                        {
                            Actions = own
                        };
                    else
                        return null;
                }

                list = new List<object>();
                // Own elements are kept as given and are not parsed as actions.
                list.AddRange(own);
            }

            if (others != null)
            {
                if (list == null)
                {
                    list = new List<object>();
                }
                foreach (var kv in others)
                {
                    object[] set = kv.Value as object[];
                    if (set != null)
                    {
                        // The foreach casts each element to string, so a non-string element throws
                        // InvalidCastException.
                        foreach (string action in set)
                        {
                            list.Add(new TreeActionResource
                                     {
                                         ActionName = action,
                                         TargetId = kv.Key
                                     });
                        }
                    }
                }
            }

            if (list != null)
            {
                if (list.Count == 1)
                {
                    return list[0];
                }
                else if (list.Count > 1)
                {
                    return new ParallelActionResource
                           {
                               Actions = list.ToArray()
                           };
                }
            }

            return null;
        }

        private void ParseTransition(AbstractTransitionResource res, Dictionary<string, object> source)
        {
            object value;
            source.TryGetValue("animation", out value);
            // The new-style 'animation' takes precedence. The older selfAnimation and
            // otherAnimations members are used only when it yields null.
            res.Action = CreateAction(value) ?? ConvertOldAnimations(source, "selfAnimation", "otherAnimations");
        }

        protected AbstractTransitionResource IdEventTransition(Dictionary<string, object> dict)
        {
            IdEventTransitionResource res = JsonDeserializer.Deserialize<IdEventTransitionResource>(dict);
            ParseTransition(res, dict);
            return res;
        }

        protected AbstractTransitionResource ActionTransition(Dictionary<string, object> dict)
        {
            ActionTransitionResource res = JsonDeserializer.Deserialize<ActionTransitionResource>(dict);
            object value;
            // A 'params' value that is present but not an array gives null; a missing key gives an
            // empty array.
            if (dict.TryGetValue("params", out value))
            {
                res.ActionParams = value as object[];
            }
            else
            {
                res.ActionParams = new object[0];
            }
            ParseTransition(res, dict);
            return res;
        }
    }
}
