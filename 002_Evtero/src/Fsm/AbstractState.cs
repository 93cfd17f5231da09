/*
 * Models a node in a state tree. Each state has an optional parent, registers itself in that
 * parent's children, and finds a frame pulse by walking up the tree. DoEntering, DoEnter and
 * DoExit run an optional interval action through one shared ActionActivator, call the subclass
 * hook, then set Status and raise the matching event. DoFinish raises Finished when the state
 * reports itself finished and passes the call on to each ancestor.
 */
using System;
using System.Collections.Generic;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Components;

namespace Evtero.Fsm
{
	public abstract class AbstractState
	{
		ActionActivator _activator;
		IFramePulse _framePulse;
		BaseState _parentState;
		StateStatus _stateStatus;

		public AbstractIntervalAction EnteringAction;
		public AbstractIntervalAction EnterAction;
		public string Id;

		public event Action Entering;
		public event Action Entered;
		public event Action Exited;
		public event Action Finished;
		static readonly IReadOnlyList<AbstractState> EmptyChildsList = new List<AbstractState>(0);

		protected AbstractState(BaseState parent)
		{
			ParentState = parent;
		}
		public IFramePulse FramePulse
		{
			get
			{
				IFramePulse result = _framePulse;
				// Walks from this state upward until some state has a pulse: with none here and
				// one on the parent, the parent's is returned; null if no state in the chain has
				// one.
				for(AbstractState state = this; result == null && state != null; result = state._framePulse, state = state.ParentState)
				{

				}
				return result;
			}
			set
			{
				_framePulse = value;
			}
		}
		public AbstractState Root
		{
			get
			{
				AbstractState root = this;
				while(root._parentState != null)
				{
					root = root._parentState;
				}
				return root;
			}
		}

		public BaseState ParentState
		{
			get
			{
				return _parentState;
			}
			set
			{
				if(value != _parentState)
				{
					if(_parentState != null)
					{	
						// A state moved between parents is removed from the old parent's children
						// with Deinitialize mode before joining the new one.
						_parentState.childs.Remove(this, ComponentRemoveMode.Deinitialize);
					}
					if(value != null)
					{
						value.childs.Add(this);
					}
					_parentState = value;
				}
			}
		}

		public StateStatus Status
		{
			get
			{
				return _stateStatus;
			}
		}

		public void DoEntering(Evtero.Events.Event e)
		{
			if(EnteringAction != null)
			{
				if(_activator == null)
				{
					// The activator is bound to the pulse found on first use and kept, so later
					// FramePulse changes do not reach it.
					_activator = new ActionActivator(FramePulse);
				}
				_activator.Action = EnteringAction;
				_activator.Start();
			}
			// Hooks run before Status changes, so they still see the previous status.
			OnEntering(e);
			_stateStatus = StateStatus.Entering;
			if(Entering != null)
			{
				Entering();
			}
		}

		public void DoEnter(Evtero.Events.Event e)
		{
			if(EnterAction != null)
			{
				if(_activator == null)
				{
					_activator = new ActionActivator(FramePulse);
				}
				_activator.Action = EnterAction;
				_activator.Start();
			}
			OnEntered(e);
			_stateStatus = StateStatus.Entered;
			if(Entered != null)
			{
				Entered();
			}
		}

		public void DoExit(Evtero.Events.Event e)
		{
			// Ends whichever action the activator last started, entering or enter.
			if(_activator != null)
			{
				_activator.End();
			}
			OnExit(e);
			_stateStatus = StateStatus.Exited;
			if(Exited != null)
			{
				Exited();
			}
		}

		public void DoFinish()
		{
			if(IsFinished() && Finished != null)
			{
				Finished();
			}
			// Propagates unconditionally, so every ancestor checks its own IsFinished.
			if(ParentState != null)
			{
				ParentState.DoFinish();
			}
		}

		public T FindStateById<T>(string id) where T: class
		{
			return FindStateById(id) as T;
		}
		public List<T> FindAllStatesById<T>(string id) where T: class
		{
			List<T> list = new List<T>();
			FindAllStatesById(id, list);
			return list;
		}
		/// <summary>
		/// Searches depth-first, this state before its children, returning the first match; the
		/// generic overload returns null when that match is not a T rather than searching on.
		/// </summary>
		public AbstractState FindStateById(string id)
		{
			AbstractState retState = (Id == id) ? this : null;
			if(retState != null)
			{
				return retState;
			}
			IReadOnlyList<AbstractState> childs = Children;
			for(int i = 0; i < childs.Count; i++)
			{
				retState = childs[i].FindStateById(id);
				if(retState != null)
				{
					break;
				}
			}
			return retState;
		}
		public void FindAllStatesById<T>(string id, ICollection<T> collection) where T: class
		{		
			T t = this as T;
			if(Id == id && t != null)
			{
				collection.Add(t);
			}			
			IReadOnlyList<AbstractState> childs = Children;
			for(int i = 0; i < childs.Count; i++)
			{
				AbstractState childState = childs[i];
				childState.FindAllStatesById(id, collection);
			}
		}

		public virtual IReadOnlyList<AbstractState> Children
		{
			get
			{
				return EmptyChildsList;
			}
		}

		public abstract bool IsFinished();

		protected abstract void OnEntering(Evtero.Events.Event e);
		protected abstract void OnEntered(Evtero.Events.Event e);
		protected abstract void OnExit(Evtero.Events.Event e);
	}
}
