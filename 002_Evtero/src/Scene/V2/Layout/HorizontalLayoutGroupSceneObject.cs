/*
 * Linear layout group built with entry 2 of StrategyCollection.DefaultStrategyCollection first and
 * entry 1 second.
 */
using Evtero.Layouts;
using Evtero.Layouts.Segments;

namespace Evtero.Scene.V2.Layout
{
    public class HorizontalLayoutGroupSceneObject : LinearLayoutGroupSceneObject
    {
        public HorizontalLayoutGroupSceneObject(Game game)
            : base(game, StrategyCollection.DefaultStrategyCollection[2], StrategyCollection.DefaultStrategyCollection[1])
        {
        }
    }
}
