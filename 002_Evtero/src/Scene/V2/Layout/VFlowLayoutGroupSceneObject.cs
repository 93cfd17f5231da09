/*
 * Layout group created with entry 1 of StrategyCollection.DefaultStrategyCollection; its Strategy
 * property can replace it.
 */
using Evtero.Layouts;
using Evtero.Layouts.Elements;

namespace Evtero.Scene.V2.Layout
{
    public class VFlowLayoutGroupSceneObject : LayoutGroupSceneObject
    { 
        public VFlowLayoutGroupSceneObject(Game game)
            : base(game, StrategyCollection.DefaultStrategyCollection[1])
        {
        }
    }
}
