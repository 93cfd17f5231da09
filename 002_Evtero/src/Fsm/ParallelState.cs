using System.Collections.Generic;
using Evtero.Events;

namespace Evtero.Fsm
{
	/// <summary>
	/// Composite state whose children are all active together. Only self-transitions are applied
	/// here. Each child keeps at most one running TransitionContext in a dictionary keyed by that
	/// child; a new context interrupts the old one, and release removes the entry.
	/// </summary>
	public class ParallelState : BaseState
	{
		readonly Dictionary<AbstractState, TransitionContext> _activeTransitionContext;

		public ParallelState(int capacity = 0) : this(null, capacity)
		{

		}

		public ParallelState(BaseState parent, int capacity = 0) : base(parent, capacity)
		{
			_activeTransitionContext = new Dictionary<AbstractState, TransitionContext>();
		}


		public override IReadOnlyList<AbstractState> GetActiveStates()
		{
			return childs.All;
		}

		protected override void ProcessTriggeredTransitions(Event e, AbstractTransition transition)
		{
			var sourceState = transition.SourceState;
			var targetState = transition.TargetState;

			// Transitions that change state are ignored here.
			if (targetState != sourceState) return;

			TransitionContext currentTransitionContext;
			_activeTransitionContext.TryGetValue(sourceState, out currentTransitionContext);
			if (currentTransitionContext != null) currentTransitionContext.DoInterrupt();

			var nextTransitionContext = new TransitionContext(transition);
			nextTransitionContext.Released += x => _activeTransitionContext.Remove(x.TargetState);
			_activeTransitionContext[targetState] = nextTransitionContext;
			nextTransitionContext.DoTrigger(e);
		}


		protected override void OnExit(Event e)
		{
			base.OnExit(e);

			// Values are copied first because interrupting raises Released, which removes entries
			// from the dictionary being walked.
			foreach (var context in new List<TransitionContext>(_activeTransitionContext.Values))
				context.DoInterrupt();
		}
	}
}
