/*
 * Base for event rules: Test judges one event, and Reset clears any stored state, doing nothing by
 * default.
 */
using Evtero.Events;

namespace Evtero.Rules
{
    public abstract class AbstractRule
    {
        public abstract bool Test(Event ev);

        public virtual void Reset() {}
    }
}
