/*
 * Gathers the interval action stored under one name on a scene object and its whole subtree, then
 * merges them into one action. CollectSingleAction's recursive walk fills the list, and
 * MakeActionFromList reduces it to a single result.
 */
using System.Collections.Generic;
using Evtero.Actions.Interval;

namespace Evtero.Scene.V2.Builders.V2
{
    public static class BuildersHelper
    {
        public static AbstractIntervalAction CollectParallelAction(this SceneObject sceneObject, string actionName)
        {
            List<AbstractIntervalAction> actionList = new List<AbstractIntervalAction>();
            CollectSingleAction(sceneObject, actionName, actionList);
            return MakeActionFromList(actionList);
        }
        /// <summary>
        /// Depth-first walk in which a parent's action is added before its children's, so the list
        /// follows tree order. A null object adds nothing, and an object with no entry or a null
        /// entry is skipped while its children are still visited.
        /// </summary>
        public static void CollectSingleAction(SceneObject sceneObject, string actionName, IList<AbstractIntervalAction> result)
        {
            var curSceneObject = sceneObject;
            if (curSceneObject != null)
            {
                AbstractIntervalAction actionGroup;
                if (curSceneObject.HaveActions && curSceneObject.Actions.TryGetValue(actionName, out actionGroup))
                {
                    if (actionGroup != null)
                    {
                        result.Add(actionGroup);
                    }

                }
                var curObjChildren = curSceneObject.Children;
                for (int i = 0; i < curObjChildren.Count; i++)
                {
                    CollectSingleAction(curObjChildren[i], actionName, result);
                }
            }
        }
        /// <summary>
        /// Null gives null, an empty list gives an EmptyIntervalAction, and one entry is returned
        /// itself. Two or more entries are copied into an array and wrapped in a ParallelInterval
        /// that runs them together.
        /// </summary>
        public static AbstractIntervalAction MakeActionFromList(IList<AbstractIntervalAction> actions)
        {
            if (actions == null)
            {
                return null;
            }
            if (actions.Count == 0)
            {
                return new EmptyIntervalAction();
            }
            if (actions.Count == 1)
            {
                return actions[0];
            }

            var tmpArr = new AbstractIntervalAction[actions.Count];
            for (int i = 0; i < actions.Count; i++)
            {
                tmpArr[i] = actions[i];
            }

            return new ParallelInterval(tmpArr);
        }
    }
}
