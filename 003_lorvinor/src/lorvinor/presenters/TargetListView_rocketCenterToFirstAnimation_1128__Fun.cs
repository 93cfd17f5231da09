/*
 * One-shot Entering handler for a state. It invokes the wrapped listener once and then detaches
 * itself, reading its own delegate from the array it shares with the code that subscribed it.
 */
using Evtero.Fsm;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToFirstAnimation_1128__Fun : Function {
        public AbstractState this1;
        public Function listener;
        public global::System.Action[] action;
        public TargetListView_rocketCenterToFirstAnimation_1128__Fun(AbstractState this1, Function listener, global::System.Action[] action) : base(0, 0) {
            this.this1 = this1;
            this.listener = listener;
            this.action = action;
        }


        public override object __hx_invoke0_o() {
            {
                this.Delegate();
                return null;
            }
        }


        public void Delegate() {
            this.listener.__hx_invoke0_o();
            // The removal follows the listener call, so if the listener throws, the handler stays
            // attached and runs again on the next Entering.
            this.this1.Entering -= action[0];
        }
    }
}
