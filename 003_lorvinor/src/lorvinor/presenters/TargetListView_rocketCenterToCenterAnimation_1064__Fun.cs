/*
 * One-shot Done handler for an action. It invokes listener1 once, which the sequence starter binds
 * to _g.contentLeague_DefaultState, and then unsubscribes its own delegate from this2.Done.
 */
using Evtero.Actions;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1064__Fun : Function {
        public AbstractAction this2;
        public Function listener1;
        public global::System.Action[] action1;
        public TargetListView_rocketCenterToCenterAnimation_1064__Fun(AbstractAction this2, Function listener1, global::System.Action[] action1) : base(0, 0) {
            this.this2 = this2;
            this.listener1 = listener1;
            this.action1 = action1;
        }


        public override object __hx_invoke0_o() {
            {
                this.Delegate();
                return null;
            }
        }


        public void Delegate() {
            this.listener1.__hx_invoke0_o();
            // Unsubscribing needs the exact delegate that was added to Done. That is why the
            // starter stores it in action1[0], which this object shares, before subscribing.
            this.this2.Done -= action1[0];
        }
    }
}
