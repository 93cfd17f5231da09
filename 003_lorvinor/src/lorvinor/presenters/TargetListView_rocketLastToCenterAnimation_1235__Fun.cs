/*
 * Function of one argument that attaches a listener to the state self, to run once on the next
 * Entered event. The listener comes from the dynamic argument slot. Only when that slot holds
 * Runtime.undefined is the float slot boxed and cast instead. Each call builds its own array and
 * wrapper, so several listeners can wait on the same state.
 */
using Evtero.Fsm;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketLastToCenterAnimation_1235__Fun : Function {
        public AbstractState self;
        public TargetListView_rocketLastToCenterAnimation_1235__Fun(AbstractState self) : base(1, 0) {
            this.self = self;
        }


        public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
            {
                Function listenerArg = ((Function) (global::haxe.lang.Runtime.undefined != __fn_dyn1 ? (__fn_dyn1) : ((object) (((double) (__fn_float1) )) )) );
                AbstractState this3 = this.self;
                Function listener2 = listenerArg;
                global::System.Action[] action2 = new global::System.Action[]{default(global::System.Action)};
                // The wrapper finds its delegate through action2, so the delegate is stored there
                // before subscribing.
                action2[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1235__Fun_0(this3, listener2, action2).Delegate)
                ;
                this3.Entered += action2[0]
                ;
                return null;
            }
        }
    }
}
