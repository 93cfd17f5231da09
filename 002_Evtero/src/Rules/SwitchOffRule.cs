/*
 * Passes on the first event its inner rule accepts, and on no later event until Reset.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class SwitchOffRule: AbstractRule, ICompositeRule
    {
        readonly AbstractRule _rule;
        bool _test;

        public bool CurrentState { get { return _test; } }
        public AbstractRule Rule { get { return _rule; } }
        public IReadOnlyList<AbstractRule> Rules { get { return new [] { _rule }; } }

        public SwitchOffRule(AbstractRule rule)
        {
            _rule = rule;
            _test = false;
        }

        public override bool Test(Event ev)
        {
            // Once latched, the inner rule is no longer tested. Example: inner results false,
            // true, true give false, true, false.
            return !_test ? _test = _rule.Test(ev) : false;
        }

        public override void Reset()
        {
            _test = false;
        }
    }
}
