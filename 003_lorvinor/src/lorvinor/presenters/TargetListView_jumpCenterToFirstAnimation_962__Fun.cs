/*
 * Self-removing wrapper for defaultState's Entering event. It calls the stored cleanup listener,
 * then removes itself from Entering using the delegate held in action[0].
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
	public class TargetListView_jumpCenterToFirstAnimation_962__Fun : global::haxe.lang.Function {
		public    global::Evtero.Fsm.AbstractState this1;
		
		public    global::haxe.lang.Function listener;
		
		public    global::System.Action[] action;
		
		public  TargetListView_jumpCenterToFirstAnimation_962__Fun(global::Evtero.Fsm.AbstractState this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0) {
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			// The listener runs first, so if it throws, the unsubscribe below is skipped and the
			// wrapper stays attached.
			this.listener.__hx_invoke0_o();
			this1.Entering -= action[0];
		}
		
	}
}
