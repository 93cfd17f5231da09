/*
 * Keeps passing from the first event its inner rule accepts until Reset.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class SwitchOnRule: AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        bool _test;

        public bool CurrentState { get { return _test; } }
        public AbstractRule Rule { get { return _rule; } }
        public IReadOnlyList<AbstractRule> Rules { get { return new [] { _rule }; } }

        public SwitchOnRule(AbstractRule rule)
        {
            _rule = rule;
            _test = false;
        }

        public override bool Test(Event ev)
        {
            // Once latched, the inner rule is not tested again. Example: inner results false,
            // true, false give false, true, true.
            return !_test ? _test = _rule.Test(ev) : true;
        }

        public override void Reset()
        {
            _test = false;
        }
    }
}
