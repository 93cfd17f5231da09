/*
 * Builds a flat array of state-machine states from state resources, in the order given by
 * stateIndices. Each iteration records its position in StateArray.CurrentIndex and dispatches on
 * StateType. The exclusive and parallel builders find each child among the states already built,
 * at CurrentIndex minus the child offset stored in the resource, and set the child's ParentState.
 * A child must therefore come before its parent in the order. Final states take no children.
 */
using System;
using Evtero.Actions;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Resource.Scene.V3;
using Evtero.Rules;
using Evtero.Utils;

namespace Evtero.Scene.Builders.V3
{
	public class StateArray
	{
		public AbstractState[] States;
		public Int32 CurrentIndex;
	}

	public sealed class StateBuilder
	{
		private static readonly Func<StateResource, StateArray, AbstractState>[] StateBuildFunctions = CreateStateBuildFunctions ();

		private static Func<StateResource, StateArray, AbstractState>[] CreateStateBuildFunctions ()
		{
			var builders = new Func<StateResource, StateArray, AbstractState>[3];

			builders [(int)Fsm.StateType.Exclusive] = BuildExclusiveState;
			builders [(int)Fsm.StateType.Parallel] = BuildParallelState;
			builders [(int)Fsm.StateType.Final] = BuildFinalState;

			return builders;
		}

		private static AbstractState BuildExclusiveState (StateResource resource, StateArray array)
		{
			//Создаем
			ExclusiveState state;
			{
				// The state is sized by its child count. The links below are made from child to
				// parent through ParentState.
				state = new ExclusiveState (resource.Children.Length);
				state.Id = resource.Id;
			}

			//Присваиваем
			var children = resource.Children;
			for (var i = 0; i < children.Length; i++) {
				var childStateIndex = children [i];
				// For example, a state at position 5 with child offsets {1, 3} links States[4] and
				// States[2]. An offset of 0 points at the state's own slot, which is still null.
				// An offset larger than CurrentIndex gives a negative index and throws.
				var childState = array.States [array.CurrentIndex - childStateIndex];
				childState.ParentState = state;
			}
			return state;
		}

		private static AbstractState BuildParallelState (StateResource resource, StateArray array)
		{
			//Создаем
			ParallelState state;
			{
				state = new ParallelState (resource.Children.Length);
				state.Id = resource.Id;
			}

			//Присваиваем
			var children = resource.Children;
			for (var i = 0; i < children.Length; i++) {
				var childStateIndex = children [i];
				// The same relative lookup applies here: the offset counts back from the parallel
				// state's own position to a state already built.
				var childState = array.States [array.CurrentIndex - childStateIndex];
				childState.ParentState = state;
			}
			return state;
		}


		private static AbstractState BuildFinalState (StateResource resource, StateArray array)
		{
			return new FinalState{
				Id = resource.Id
			};
		}


		public StateBuilderResult BuildStates (UnsafeIntArray stateIndices, StateResource[] stateResources)
		{
			var result = new StateBuilderResult ();

			// When there are no resources, the result is returned with States left unset.
			if (stateResources != null && stateResources.Length > 0) {
				var stateArray = new StateArray {
					States = new AbstractState[stateIndices.Length]
				};
				for (var i = 0; i < stateIndices.Length; i++) {
					var stateIndex = stateIndices [i];
					var stateResource = stateResources [stateIndex];
					stateArray.CurrentIndex = i;
					// StateType must be 0, 1 or 2, the size of the builder table.
					stateArray.States [i] = StateBuildFunctions [stateResource.StateType] (stateResource, stateArray);
				}

				result.States = stateArray.States;
			}

			return result;
		}
	}
}
