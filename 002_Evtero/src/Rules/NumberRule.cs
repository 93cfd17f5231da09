/*
 * Passes when exactly the given number of its rules accept the event.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class NumberRule: AbstractRule, ICompositeRule
    {
        readonly AbstractRule[] _rules;
        readonly int _positiveRulesNumber;

        public NumberRule(int positiveRulesNumber, params AbstractRule[] rules)
        {
            _rules = rules;
            _positiveRulesNumber = positiveRulesNumber;
        }

        public override bool Test(Event ev)
        {
            int count = 0;
            // Every rule is tested with no early exit, so stateful rules advance on each event.
            // Example with target 2: results true, false, true pass, while three trues fail
            // because the count must match exactly.
            for (int i = 0; i < _rules.Length; i++)
            {
                count += _rules[i].Test(ev) ? 1 : 0 ;
            }
            return _positiveRulesNumber == count;
        }

        public int PositiveRulesNumber { get { return _positiveRulesNumber; } }
        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
