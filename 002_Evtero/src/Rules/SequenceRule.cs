/*
 * Passes once its rules have accepted events one after another, in order.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class SequenceRule: AbstractRule, ICompositeRule
    {
        private readonly AbstractRule[] _rules;
        private int _currentTestIndex;

        public SequenceRule(params AbstractRule[] rules)
        {
            _rules = rules;
        }

        public override bool Test(Event ev)
        {
            // After a completed sequence, the next event starts again from the first rule.
            if (_currentTestIndex == _rules.Length)
                _currentTestIndex = 0;

            // A rejected event leaves the index where it is, so unrelated events between steps do
            // not break the sequence. The array needs at least one rule, because index 0 is read.
            _currentTestIndex += _rules[_currentTestIndex].Test(ev) ? 1 : 0;
            return _currentTestIndex == _rules.Length;
        }

        public override void Reset()
        {
            _currentTestIndex = 0;
        }

        public int CurrentTestIndex { get { return _currentTestIndex; } }
        public IReadOnlyList<AbstractRule> Rules { get { return _rules; } }
    }
}
