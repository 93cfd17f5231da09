using System.Collections.Generic;
using Evtero.Events;

namespace Evtero.Fsm
{
	/// <summary>
	/// Composite state with at most one active child at a time. Entry activates the initial state,
	/// which defaults to the first child added. A fired transition interrupts any transition still
	/// in progress, swaps the source for the target in the active list, and starts a new
	/// TransitionContext that clears itself when released.
	/// </summary>
	public class ExclusiveState: BaseState
	{
		readonly List<AbstractState> _activeState;
		TransitionContext _activeContext;
		AbstractState _initialState;

		public ExclusiveState(int capacity = 0) : this(null, capacity)
		{

		}

		public ExclusiveState(BaseState parent, int capacity = 0) : base(parent, capacity)
		{
			_activeState = new List<AbstractState>(1);
			childs.ComponentAdded += OnChildrenAdded;
		}

		void OnChildrenAdded(AbstractState obj)
		{
			if (_initialState == null) _initialState = obj;
		}

		public AbstractState InitialState
		{
			get { return _initialState; }
			set
			{
				_initialState = value;
				
				// Only a direct child or null is accepted; anything else throws
				// InvalidOperationException.
				if (_initialState != null && _initialState.ParentState != this) 
					throw new System.InvalidOperationException();
			}
		}

		protected override void ProcessTriggeredTransitions(Event e, AbstractTransition transition)
		{
			var sourceState = transition.SourceState;
			var targetState = transition.TargetState;

			// A transition with no target changes nothing here; the active state stays.
			if (targetState == null) return;

			if (_activeContext != null) _activeContext.DoInterrupt();

			var context = new TransitionContext(transition);
			context.Released += x => { _activeContext = null; };
			_activeContext = context;

			_activeState.Remove(sourceState);
			_activeState.Add(targetState);

			context.DoTrigger(e);
		}


		public override IReadOnlyList<AbstractState> GetActiveStates()
		{
			return _activeState;
		}

		protected override void OnEntering(Event e)
		{
			if (_initialState != null) _activeState.Add(_initialState);

			base.OnEntering(e);
		}

		protected override void OnExit(Event e)
		{
			// Children exit first, then any running transition is interrupted and the active list
			// emptied, so the next entry starts again from the initial state.
			base.OnExit(e);
			if (_activeContext != null) _activeContext.DoInterrupt();

			_activeState.Clear();
		}
	}
}
