namespace lorvinor.utils {
	/// <summary>
	/// Actions that drive a scene node's state machine as a step of an animation sequence.
	/// </summary>
	public static class ControlNodeExtensions {
		/// <summary>
		/// An action that, when run, sends the named event to the node's state machine.
		/// </summary>
		public static global::Evtero.Actions.AbstractAction sendStateMachineEventAction(this global::Evtero.Scene.V3.ControlNode node, string eventName) {
			return new global::Evtero.Actions.FuncAction(new global::System.Action(() => {
				node.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>(eventName));
			}), true);
		}
		
		
		/// <summary>
		/// The animation played on entering the state with the given id (looked up under the
		/// given state, else in the node's whole state machine); none gives an empty action.
		/// </summary>
		public static global::Evtero.Actions.Interval.AbstractIntervalAction stateEnterAction(this global::Evtero.Scene.V3.ControlNode node, string stateId, global::Evtero.Fsm.BaseState parent = null) {
			global::Evtero.Fsm.AbstractState state = ( (( parent != null )) ? (parent) : (node.StateMachine) ).FindStateById(stateId);
			if (( ( state == null ) || ( state.EnterAction == null ) )) {
				return new global::Evtero.Actions.Interval.EmptyIntervalAction(0);
			}
			
			return state.EnterAction;
		}
		
		
		/// <summary>
		/// An action that sends the named event to the node's state machine and ends when the
		/// state that the event led to is left.
		/// </summary>
		public static global::Evtero.Actions.AbstractAction sendStateMachineEventActionAndWaiteStateExited(this global::Evtero.Scene.V3.ControlNode node, string eventName) {
			global::Evtero.Fsm.AbstractState[] entered = new global::Evtero.Fsm.AbstractState[1];
			global::Evtero.Actions.FuncAction send = new global::Evtero.Actions.FuncAction(new global::System.Action(() => {
				node.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>(eventName));
				global::System.Collections.Generic.IReadOnlyList<global::Evtero.Fsm.AbstractState> active = node.StateMachine.GetActiveStates();
				entered[0] = ( (( active.Count > 0 )) ? (active[( active.Count - 1 )]) : (null) );
			}), true);
			object exited = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{new global::lorvinor.utils.ControlNodeExtensions_waitExited_Fun(entered)}, new int[]{}, new double[]{});
			return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{send, new global::momo.ext.actions.WaitAction(exited)});
		}
		
		
	}
	
	
	/// <summary>
	/// Calls the given function once the entered state exits (at once when no state was entered).
	/// </summary>
	public class ControlNodeExtensions_waitExited_Fun : global::haxe.lang.Function {
		public ControlNodeExtensions_waitExited_Fun(global::Evtero.Fsm.AbstractState[] entered) : base(1, 0) {
			this.entered = entered;
		}
		
		
		public global::Evtero.Fsm.AbstractState[] entered;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::haxe.lang.Function resume = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((global::haxe.lang.Function) (((object) (__fn_float1) )) )) : (((global::haxe.lang.Function) (__fn_dyn1) )) );
			global::Evtero.Fsm.AbstractState state = this.entered[0];
			if (( state == null )) {
				resume.__hx_invoke0_o();
				return null;
			}
			
			global::System.Action[] handler = new global::System.Action[1];
			handler[0] = () => {
				state.Exited -= handler[0];
				resume.__hx_invoke0_o();
			};
			state.Exited += handler[0];
			return null;
		}
		
		
	}
}
