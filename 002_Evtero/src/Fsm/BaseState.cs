/*
 * Common base for composite states of a hierarchical state machine: it keeps a list of transitions
 * and a collection of child states, while subclasses decide which children are active and how a
 * fired transition is applied. Events travel down through SendEvent, and entry and exit travel
 * down through OnEntering, OnEntered and OnExit to the active children. Start, Stop and Restart
 * drive the root. Finish status is cached once every active child reports finished, and it is
 * cleared on exit.
 */
using System;
using System.Collections.Generic;
using Evtero.Components;
using Evtero.Events;
using Evtero.Utils;

namespace Evtero.Fsm
{
	public abstract class BaseState: AbstractState, IEventListener
	{
		/// <summary>
		/// Transitions whose source is this state; they are tested by the parent's SendEvent, not
		/// by this state's own.
		/// </summary>
		internal readonly List<AbstractTransition> transitions = new List<AbstractTransition>();
		protected internal readonly ComponentCollection<AbstractState> childs;

		private State _state;
		private bool _isFinished;

		public List<AbstractTransition> FindTransitionById(string id)
		{
			var result = new List<AbstractTransition>();

			for (var i = 0; i < transitions.Count; i++)
			{
				if (transitions[i].Id == id) result.Add(transitions[i]);
			}

			return result;
		}

		public T FindTransitionById<T>(string id) where T : class
		{
			return FindTransitionById(id) as T;
		}

		public List<T> FindAllTransitionsById<T>(string id) where T : class
		{
			var result = new List<T>();
			FindAllTransitionsById(id, result);

			return result;
		}

		/// <summary>
		/// Collects matches depth-first: this state's transitions first, then each child that is a
		/// BaseState, across all children, active or not.
		/// </summary>
		public void FindAllTransitionsById<T>(string id, ICollection<T> collection) where T : class
		{
			for (int i = transitions.Count, j = 0; j < i; j++)
			{
				var item = transitions[j];
				if (item.Id == id && item is T) collection.Add(item as T);
			}

			var items = childs.All;
			for (int i = 0; i < items.Count; i++)
			{
				var item = items[i] as BaseState;
				if (item != null) item.FindAllTransitionsById(id, collection);
			}
		}

		protected BaseState(BaseState parent, int capacity = 0) : base(parent)
		{
			childs = new ComponentCollection<AbstractState>(capacity);
		}

		public override IReadOnlyList<AbstractState> Children
		{
			get { return childs.All; }
		}

		public IReadOnlyList<AbstractTransition> Transitions
		{
			get { return transitions; }
		}

		public bool BlockEvents { get; set; }

		public event Action<Event> EventPosted;

		public void SendEvent(Event e)
		{
			// A blocked or finished state ignores the event and does not raise EventPosted either.
			if (BlockEvents || _isFinished) return;

			var items = GetActiveStates();
			for (int i = 0; i < items.Count; i++)
			{
				var state = items[i] as BaseState;

				if (state == null) continue;

				// The child handles the event first, so inner states react before this level picks
				// a transition among its children.
				state.SendEvent(e);

				var stateTransitions = state.transitions;
				AbstractTransition result = null;

				// When several transitions accept the event, the last matching one in list order
				// wins.
				for (int j = 0; j < stateTransitions.Count; j++)
				{
					var transition = stateTransitions[j];
					if (!transition.EventTest(e)) continue;

					// Only transitions that stay at this level count: the source must be a child
					// of this state, and the target must be null or another child.
					if (transition.SourceState.ParentState == this && (transition.TargetState == null || transition.TargetState.ParentState == this))
					{
						result = transition;
					}
				}

				if (result != null)
				{
					ProcessTriggeredTransitions(e, result);
				}
			}

			if (EventPosted != null) EventPosted(e);
		}

		public override bool IsFinished()
		{
			if (!_isFinished)
			{
				var items = GetActiveStates();
				// No active states means not finished, so an empty composite never completes.
				if (items.Count == 0) return false;

				for (int i = 0; i < items.Count; i++)
				{
					if (!items[i].IsFinished()) return false;
				}

				// Cached until OnExit clears it, so once true the child checks are not repeated.
				_isFinished = true;
			}

			return true;
		}

		protected override void OnEntering(Event e)
		{
			// Transitions are reset on every entry, before the children begin entering.
			for (int i = 0; i < transitions.Count; i++)
				transitions[i].Reset();

			var items = GetActiveStates();
			for (int i = 0; i < items.Count; i++)
				items[i].DoEntering(e);
		}

		protected abstract void ProcessTriggeredTransitions(Event e, AbstractTransition transition);

		protected override void OnEntered(Event e)
		{
			var items = GetActiveStates();
			for (int i = 0; i < items.Count; i++)
				items[i].DoEnter(e);
		}

		protected override void OnExit(Event e)
		{
			var items = GetActiveStates();
			for (int i = 0; i < items.Count; i++)
				items[i].DoExit(e);

			_isFinished = false;
		}

		public void AddTransition(AbstractTransition transition)
		{
			if (transition != null) transition.SourceState = this;
		}

		public void Start()
		{
			// Start and Stop guard on _state, so repeated calls do nothing; entry and exit use a
			// null event.
			if (_state == State.Running) return;

			_state = State.Running;

			DoEntering(null);
			DoEnter(null);
		}

		public abstract IReadOnlyList<AbstractState> GetActiveStates();

		public void Stop()
		{
			if (_state == State.NotRunning) return;

			_state = State.NotRunning;
			DoExit(null);
		}

		public void Restart()
		{
			Stop();
			Start();
		}
	}
}
