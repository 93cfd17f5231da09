/*
 * Models a transition from a source state to a fixed target state, optionally playing an interval
 * action. DoTrigger either starts the action and lets its Done event call the context's DoFinish,
 * or calls DoFinish at once. DoInterrupt and DoFinish detach that handler before raising their
 * hooks and events.
 */
using System;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Events;

namespace Evtero.Fsm
{
	public abstract class AbstractTransition
	{
		readonly AbstractState _targetState;
		BaseState _sourceState;
		ActionActivator _activator;

		public AbstractIntervalAction Action;
		public string Id;

		public event Action<Evtero.Events.Event> Triggered;
		public event Action Finished;
		public event Action Interrupted;

		protected AbstractTransition(AbstractState targetState)
		{
			_targetState = targetState;
		}
		protected AbstractTransition(AbstractState targetState, BaseState sourceState): this(targetState)
		{
			SourceState = sourceState;
		}

		public BaseState SourceState
		{
			get
			{
				return _sourceState;
			}
			set
			{
				if((BaseState)value != _sourceState)
				{
					if(_sourceState != null)
					{
						// Setting SourceState moves the transition from the old source's
						// transitions list to the new one's.
						_sourceState.transitions.Remove(this);
					}
					if(value != null)
					{
						value.transitions.Add(this);
					}
					_sourceState = value;
				}
			}
		}
		public AbstractState TargetState
		{
			get
			{
				return _targetState;
			}
		}
		public virtual void Reset()
		{

		}

		protected virtual void OnTrigger(Evtero.Events.Event e)
		{

		}

		protected virtual void OnFinished()
		{

		}

		protected virtual void OnInterrupted()
		{

		}

		public abstract bool EventTest(Evtero.Events.Event e);

		public void DoTrigger(TransitionContext context)
		{
			if(Action != null)
			{
				if(_activator == null)
				{
					// Needs SourceState to be set, since the activator takes the source's frame
					// pulse on first use.
					_activator = new ActionActivator(_sourceState.FramePulse);
				}
				_activator.Action = Action;
				_activator.Start();
				_activator.Action.Done += context.DoFinish;
				OnTrigger(context.Event);
				if(Triggered != null)
				{
					Triggered(context.Event);
				}
			}
			else
			{
				OnTrigger(context.Event);
				if(Triggered != null)
				{
					Triggered(context.Event);
				}
				context.DoFinish();
			}
		}

		public void DoInterrupt(TransitionContext context)
		{
			if(_activator != null)
			{
				if(_activator.Action != null)
				{
					// Detaching before End means a Done raised while ending, if any, does not call
					// context.DoFinish.
					_activator.Action.Done -= context.DoFinish;
					_activator.End();
				}
			}
			OnInterrupted();
			if(Interrupted != null)
			{
				Interrupted();
			}
		}

		public void DoFinish(TransitionContext context)
		{
			if(_activator != null)
			{
				if(_activator.Action != null)
				{
					// Detaches so a later Done from the same action object does not reach this
					// context again.
					_activator.Action.Done -= context.DoFinish;
				}
			}
			OnFinished();
			if(Finished != null)
			{
				Finished();
			}
		}
	}
}
