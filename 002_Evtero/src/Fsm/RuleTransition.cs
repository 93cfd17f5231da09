/*
 * Transition decided by an attached rule: each event is tested against it, and resetting the
 * transition resets the rule.
 */
namespace Evtero.Fsm
{
    public class RuleTransition : AbstractTransition
    {
        /// <summary>
        /// Neither constructor sets this; while it is null, EventTest returns false and Reset does
        /// nothing.
        /// </summary>
        public Evtero.Rules.AbstractRule Rule;

        /// <summary>
        /// Chains to the two-argument constructor with a null source state.
        /// </summary>
        public RuleTransition(AbstractState targetState) 
            : this ( targetState, null )
		{
		}

        public RuleTransition(AbstractState targetState, BaseState sourceState) 
            : base ( targetState, sourceState  )
        {
        }

        public override bool EventTest(Evtero.Events.Event e)
        {
            if (Rule != null)
            {
                return Rule.Test(e);
            }

            return false;
        }

        public override void Reset()
        {
            if (Rule != null)
            {
                Rule.Reset();
            }
        }



    }
}
