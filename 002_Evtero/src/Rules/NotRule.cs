/*
 * Inverts the result of a single inner rule.
 */
using Evtero.Events;
using System.Collections.Generic;

namespace Evtero.Rules
{
    public class NotRule: AbstractRule, ICompositeRule
    {
        private readonly AbstractRule _rule;

        public NotRule(AbstractRule rule)
        {
            _rule = rule;
        }

        public override bool Test(Event ev)
        {
            // The inner rule is still tested on every event, so any state it keeps goes on
            // advancing.
            return !_rule.Test(ev);
        }

        public AbstractRule Rule { get { return _rule; } }
        public IReadOnlyList<AbstractRule> Rules { get { return new [] { _rule }; } }
    }
}
