using System;
using Evtero.Events;

namespace Evtero.Fsm
{
	/// <summary>
	/// Tracks one run of a transition from trigger to finish or interrupt. For a transition that
	/// changes state, triggering exits the source and begins entering the target, and finishing
	/// completes that entry. A self-transition only completes entry if the target is still
	/// entering.
	/// </summary>
	public class TransitionContext
	{
		public readonly AbstractTransition Transition;
		public readonly AbstractState SourceState;
		public readonly AbstractState TargetState;

		public event Action<TransitionContext> Released;

		readonly bool _changingState;

		public Event Event;

		public TransitionContext(AbstractTransition transition)
		{
			Transition = transition;
			TargetState = transition.TargetState;
			SourceState = transition.SourceState;
			// Decided once from the transition's states; a self-transition never exits or
			// re-enters.
			_changingState = Transition.SourceState != Transition.TargetState;
		}

		public void DoTrigger(Event e)
		{
			Event = e;
			if (_changingState)
			{
				SourceState.DoExit(e);
				TargetState.DoEntering(e);
			}
			else if (TargetState.Status == StateStatus.Entering)
			{
				TargetState.DoEnter(e);
			}

			Transition.DoTrigger(this);
		}

		public void DoInterrupt()
		{
			// Released runs before the transition's own handler, so owners drop this context
			// first.
			if (Released != null) Released(this);
			Transition.DoInterrupt(this);
		}

		public void DoFinish()
		{
			if (Released != null) Released(this);
			// Completes the entry with the event that triggered it.
			if (_changingState)
				Transition.TargetState.DoEnter(Event);
			Transition.DoFinish(this);
		}
	}
}
