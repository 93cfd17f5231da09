/*
 * Flips its state each time the inner rule accepts an event, and returns that state.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class TriggerRule : AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        bool _test;

        public bool CurrentState { get { return _test; } }
        public AbstractRule Rule { get { return _rule; } }
        public IReadOnlyList<AbstractRule> Rules { get { return new [] { _rule }; } }

        public TriggerRule(AbstractRule rule)
        {
            _rule = rule;
            _test = false;
        }

        public override bool Test(Event ev)
        {
            // Parsed as _test = (inner ? !_test : _test). Example: inner results true, false, true
            // give true, true, false.
            return _test = _rule.Test(ev) ? !_test : _test;
        }

        public override void Reset()
        {
            _test = false;
        }
    }
}
