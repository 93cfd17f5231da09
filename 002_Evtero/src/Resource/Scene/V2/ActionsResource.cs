/*
 * Builds action descriptions from JSON. JsonActionsProvider keeps a table from each 'type' string
 * to a builder. Leaf types go straight to the generic deserializer, while Sequence, Parallel,
 * Repeat and Timed read their nested actions and call back into ParseActionResource, so actions
 * can nest to any depth. Wherever an action is expected, a plain string is kept as that string
 * instead of being parsed. GetActionsResource applies this to each top-level entry and collects
 * the results by entry name.
 */
using System;
using System.Collections.Generic;
using Evtero.Json;

namespace Evtero.Resource.Scene.V2
{
    public class ActionsResource
    {
        public readonly Dictionary<string, object> Actions;

        public ActionsResource()
        {
            Actions = new Dictionary<string, object>();
        }
    }

    public class JsonActionsProvider
    {
        /// <summary>
        /// Maps each action type name to its builder; filled once in the constructor.
        /// </summary>
        readonly Dictionary<string, Func<Dictionary<string, object>, object>> _funcDict;

        public JsonActionsProvider()
        {
            _funcDict = new Dictionary<string, Func<Dictionary<string, object>, object>>();
            _funcDict.Add("Method", (dict) => JsonDeserializer.Deserialize<MethodActionResource>(dict));
            _funcDict.Add("Interpolate", (dict) => JsonDeserializer.Deserialize<InterpolateActionResource>(dict));
            _funcDict.Add("Discrete", (dict) => JsonDeserializer.Deserialize<DiscreteActionResource>(dict));
            _funcDict.Add("Empty", (dict) => JsonDeserializer.Deserialize<EmptyActionResource>(dict));
            _funcDict.Add("PostSmEvent", (dict) => JsonDeserializer.Deserialize<PostStateMachineEventResource>(dict));
            _funcDict.Add("Tree", (dict) => JsonDeserializer.Deserialize<TreeActionResource>(dict));
            _funcDict.Add("Sequence", Sequence);
            _funcDict.Add("Parallel", Parallel);
            _funcDict.Add("Repeat", Repeat);
            _funcDict.Add("Timed", Timed);
        }

        /// <summary>
        /// The deserializer fills Iterations, but Action has no JSON mapping, so the nested
        /// 'action' entry is resolved here as a string or a parsed action. A missing 'action' key
        /// throws from the indexer.
        /// </summary>
        protected object Repeat(Dictionary<string, object> dict)
        {
            RepeatActionResource res = JsonDeserializer.Deserialize<RepeatActionResource>(dict);
            object act = dict["action"];
            res.Action = act is string ? act : ParseActionResource(act as Dictionary<string, object>);
            return res;
        }

        protected object Timed(Dictionary<string, object> dict)
        {
            TimedActionResource res = JsonDeserializer.Deserialize<TimedActionResource>(dict);
            object act = dict["action"];
            res.Action = act is string ? act : ParseActionResource(act as Dictionary<string, object>);
            return res;
        }

        /// <summary>
        /// Only the 'actions' array is read, and it is cast to object[], so the key must be present
        /// and hold an array.
        /// </summary>
        protected object Sequence(Dictionary<string, object> dict)
        {
            return new SequenceActionResource
            {
                Actions = ParseActionsResource(dict)
            };
        }

        protected object Parallel(Dictionary<string, object> dict)
        {
            return new ParallelActionResource
            {
                Actions = ParseActionsResource(dict)
            };
        }

        public object ParseActionResource(Dictionary<string, object> dict)
        {
            object res = null;
            // A missing 'type' key throws. A type with no entry in the table leaves func null, so
            // the method returns null.
            string type = (string) dict["type"];
            Func<Dictionary<string, object>, object> func;
            _funcDict.TryGetValue(type, out func);
            if (func != null)
            {
                res = func(dict);
            }
            return res;
        }

        protected object[] ParseActionsResource(Dictionary<string, object> dict)
        {
            object[] raw = (object[]) dict["actions"];
            int length = raw.Length;
            object[] res = new object[length];
            for (int i = 0; i < length; i++)
            {
                object act = raw[i];
                res[i] = act is string ? act : ParseActionResource(act as Dictionary<string, object>);
            }
            return res;
        }

        public ActionsResource GetActionsResource(Dictionary<string, object> dict)
        {
            ActionsResource res = new ActionsResource();

            // Dictionary values become parsed actions and are dropped when their type is unknown,
            // string values are stored unchanged, and other values are skipped. For example, {"a":
            // {"type":"Empty"}, "b": "a", "c": 5} yields entries a and b.
            foreach (var key in dict.Keys)
            {
                Dictionary<string, object> inner = dict[key] as Dictionary<string, object>;
                if (inner != null)
                {
                    object actionRes = ParseActionResource(inner);
                    if (actionRes != null)
                    {
                        res.Actions.Add(key, actionRes);
                    }
                }
                else if (dict[key] is string)
                {
                    res.Actions.Add(key, dict[key]);
                }
            }

            return res;
        }
    }
}
