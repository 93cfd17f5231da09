/*
 * Orders game components by ascending DrawOrder, using the sign of their difference.
 */
using System.Collections.Generic;

namespace Evtero.Components
{
    internal class GameComponentComparer : IComparer<GameComponent>
    {
        public GameComponentComparer()
        {
        }

        public int Compare(GameComponent x, GameComponent y)
        {
            return x.DrawOrder - y.DrawOrder;
        }
    }
}
