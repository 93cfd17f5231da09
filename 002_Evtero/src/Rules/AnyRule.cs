/*
 * Combines its rules with logical OR over a single event.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class AnyRule: AbstractRule, ICompositeRule
    {
        private readonly AbstractRule[] _rules;

        public AnyRule(params AbstractRule[] rules)
        {
            _rules = rules;
        }

        public override bool Test(Event ev)
        {
            // Stops at the first passing rule, so later rules are not tested for that event. With
            // no rules the result is false.
            for (int i = 0; i < _rules.Length; i++)
            {
                if (_rules[i].Test(ev))
                    return true;
            }
            return false;
        }

        public IReadOnlyList<AbstractRule> Rules {
            get { return _rules; } }
    }
}
