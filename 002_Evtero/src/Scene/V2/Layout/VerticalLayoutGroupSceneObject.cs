/*
 * Linear layout group built with entry 1 of StrategyCollection.DefaultStrategyCollection first and
 * entry 2 second.
 */
using Evtero.Layouts;
using Evtero.Layouts.Segments;

namespace Evtero.Scene.V2.Layout
{
    public class VerticalLayoutGroupSceneObject : LinearLayoutGroupSceneObject
    {
        public VerticalLayoutGroupSceneObject(Game game)
            : base(game, StrategyCollection.DefaultStrategyCollection[1], StrategyCollection.DefaultStrategyCollection[2])
        {
        }
    }
}
