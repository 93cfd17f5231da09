/*
 * Self-removing handler for the jump animation's Done event. It calls the stored listener, a
 * contentLeague_DefaultState closure in this sequence, then detaches itself from Done.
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
	public class TargetListView_jumpLastToFirstAnimation_905__Fun : global::haxe.lang.Function {
		public    global::Evtero.Actions.AbstractAction this2;
		
		public    global::haxe.lang.Function listener1;
		
		public    global::System.Action[] action1;
		
		public  TargetListView_jumpLastToFirstAnimation_905__Fun(global::Evtero.Actions.AbstractAction this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0) {
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			// The listener runs before the removal, so if it throws, the handler stays on Done.
			// action1[0] must hold the delegate that was added.
			this.listener1.__hx_invoke0_o();
			this2.Done -= action1[0];
		}
		
	}
}
