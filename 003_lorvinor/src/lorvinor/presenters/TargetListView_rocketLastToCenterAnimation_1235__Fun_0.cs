/*
 * One-shot Entered handler: it calls listener2 once and then removes itself from this3.Entered. It
 * finds its own delegate in the shared action2 array, which is set after construction.
 */
using Evtero.Fsm;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketLastToCenterAnimation_1235__Fun_0 : Function {
        public AbstractState this3;
        public Function listener2;
        public global::System.Action[] action2;
        public TargetListView_rocketLastToCenterAnimation_1235__Fun_0(AbstractState this3, Function listener2, global::System.Action[] action2) : base(0, 0) {
            this.this3 = this3;
            this.listener2 = listener2;
            this.action2 = action2;
        }


        public override object __hx_invoke0_o() {
            {
                this.Delegate();
                return null;
            }
        }


        public void Delegate() {
            this.listener2.__hx_invoke0_o();
            // The removal follows the call, so a listener that throws leaves this handler
            // subscribed for the next Entered.
            this.this3.Entered -= action2[0];
        }
    }
}
