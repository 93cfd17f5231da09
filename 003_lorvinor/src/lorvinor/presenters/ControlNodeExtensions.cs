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
		
		
	}
}
