/*
 * Arranges a group's elements in two steps. CalculateOverallElementInfo combines the child infos
 * and padding into the group's size needs. CalculateElements then writes one rectangle per child
 * into an array that has at least that many slots.
 */
using System.Collections.Generic;
using Evtero.Layouts.Segments;

namespace Evtero.Layouts.Elements
{
    public abstract class AbstractStrategy
    {
        public readonly int IntType;

        protected AbstractStrategy(int intType)
        {
            IntType = intType;
        }

        public abstract ElementInfo CalculateOverallElementInfo(Rectangle padding, Size spacing, IReadOnlyList<ElementInfo> elementInfos);

        public abstract void CalculateElements(StrategyParameters parameters, ElementInfo elementInfo, IReadOnlyList<ElementInfo> elementInfos, Element[] elements);
    }
}
