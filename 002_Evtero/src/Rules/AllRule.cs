/*
 * Combines its rules with logical AND over a single event.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class AllRule: AbstractRule, ICompositeRule
    {
        private readonly AbstractRule[] _rules;

        public AllRule(params AbstractRule[] rules)
        {
            _rules = rules;
        }

        public override bool Test(Event ev)
        {
            // Stops at the first failing rule, so later rules, including stateful ones, are not
            // tested for that event. With no rules the result is true.
            for (int i = 0; i < _rules.Length; i++)
            {
                if (!_rules[i].Test(ev))
                    return false;
            }
            return true;
        }

        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
