/*
 * Layout group created with entry 0 of StrategyCollection.DefaultStrategyCollection; its Strategy
 * property can replace it.
 */
using Evtero.Layouts;
using Evtero.Layouts.Elements;

namespace Evtero.Scene.V2.Layout
{
    public class HFlowLayoutGroupSceneObject : LayoutGroupSceneObject
    { 
        public HFlowLayoutGroupSceneObject(Game game)
            : base(game, StrategyCollection.DefaultStrategyCollection[0])
        {
        }
    }
}
