/*
 * Linear layout group built with entry 1 of StrategyCollection.DefaultStrategyCollection for both
 * strategy arguments.
 */
using Evtero.Layouts;
using Evtero.Layouts.Segments;

namespace Evtero.Scene.V2.Layout
{
    public class FillLayoutGroupSceneObject : LinearLayoutGroupSceneObject
    {
        public FillLayoutGroupSceneObject(Game game)
            : base(game, StrategyCollection.DefaultStrategyCollection[1], StrategyCollection.DefaultStrategyCollection[1])
        {
        }
    }
}
