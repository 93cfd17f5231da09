/*
 * Linear layout group built with entry 0 of StrategyCollection.DefaultStrategyCollection for both
 * strategy arguments.
 */
using Evtero.Layouts;
using Evtero.Layouts.Segments;

namespace Evtero.Scene.V2.Layout
{
    public class FitLayoutGroupSceneObject : LinearLayoutGroupSceneObject
    {
        public FitLayoutGroupSceneObject(Game game)
            : base(game, StrategyCollection.DefaultStrategyCollection[0], StrategyCollection.DefaultStrategyCollection[0])
        {
        }
    }
}
