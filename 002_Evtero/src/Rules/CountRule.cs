/*
 * Counts the events its inner rule accepts and passes on the event that brings the count to the
 * target, then starts counting again.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class CountRule: AbstractRule, ICompositeRule
    {
        private readonly AbstractRule _rule;
        private readonly int _positiveTestCount;
        private int _currentCount;

        public CountRule(AbstractRule rule, int positiveTestCount)
        {
            _rule = rule;
            _positiveTestCount = positiveTestCount;
        }

        public override bool Test(Event ev)
        {
            // Restarting here, rather than right after reaching the target, lets the call that
            // reached the target report true. Example with target 3: inner results true, false,
            // true, true give false, false, false, true, and the next call counts again from 0.
            if (_currentCount == _positiveTestCount)
                _currentCount = 0;

            _currentCount += _rule.Test(ev) ? 1 : 0;
            return _currentCount == _positiveTestCount;
        }

        public override void Reset()
        {
            _currentCount = 0;
        }

        public int CurrentCount { get { return _currentCount; } }
        public int PositiveTestCount { get { return _positiveTestCount; } }
        public AbstractRule Rule { get { return _rule; } }
        public IReadOnlyList<AbstractRule> Rules { get { return new [] { _rule }; } }
    }
}
