/*
 * Calls the stored listener when the captured state's Entered event fires, then unsubscribes
 * itself, so the listener runs on one entry only.
 */
using haxe.root;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Actions.Instant;
using Evtero.Components;
using Evtero.Fsm;
using Evtero.Scene.V3;
namespace lorvinor.presenters
{
	public class TargetListView_jumpCenterToFirstAnimation_973__Fun_0 : global::haxe.lang.Function {
		public    global::Evtero.Fsm.AbstractState this3;
		
		public    global::haxe.lang.Function listener2;
		
		public    global::System.Action[] action2;
		
		public  TargetListView_jumpCenterToFirstAnimation_973__Fun_0(global::Evtero.Fsm.AbstractState this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0) {
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Order matters: if the listener throws, the -= below never runs and the handler stays on
		/// Entered. action2[0] must hold this delegate for the removal to match.
		/// </summary>
		public   void Delegate() {
			this.listener2.__hx_invoke0_o();
			this3.Entered -= action2[0];
		}
		
	}
}
