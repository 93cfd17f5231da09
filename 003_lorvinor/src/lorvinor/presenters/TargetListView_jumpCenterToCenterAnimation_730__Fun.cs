/*
 * Attaches a listener passed in as the single argument to the captured state's Entered event so
 * that it runs on the next entry and then unhooks itself. The self-removing wrapper is
 * TargetListView_jumpCenterToCenterAnimation_730__Fun_0, and it shares a one-element Action array
 * with this method.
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
	public class TargetListView_jumpCenterToCenterAnimation_730__Fun : global::haxe.lang.Function {
		public    global::Evtero.Fsm.AbstractState self;
		
		public  TargetListView_jumpCenterToCenterAnimation_730__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0) {
			this.self = self;
		}
		
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The listener is read from the dynamic slot, unless that slot holds
			// Runtime.undefined, in which case the float slot is cast instead.
			global::haxe.lang.Function listener2 = ( (global::haxe.lang.Function) (( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (( global::haxe.lang.Function) ((object) (__fn_float1)) ) : ( (global::haxe.lang.Function) (__fn_dyn1) )) ) );
			global::Evtero.Fsm.AbstractState this3 = this.self;
			// The array exists before the delegate does, so the wrapper can later read back the
			// exact delegate it must remove. action3 and action2 are the same array.
			global::System.Action[] action2 = new global::System.Action[1];
			global::System.Action[] action3 = action2;
			action3[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpCenterToCenterAnimation_730__Fun_0(this3, listener2, action2).Delegate);
			this3.Entered += action2[0];
			return null;
		}
		
	}
}
