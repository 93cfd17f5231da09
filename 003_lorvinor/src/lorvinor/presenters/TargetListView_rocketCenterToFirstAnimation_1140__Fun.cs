/*
 * Ends a sequence: it clears the rocket glow on competitor view 2 and then removes every listener
 * from _paramFilter. That includes any once-only handler that never fired and a "counting" handler
 * still registered.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToFirstAnimation_1140__Fun : Function {
        public TargetListView _g;
        public TargetListView_rocketCenterToFirstAnimation_1140__Fun(TargetListView _g) : base(0, 0) {
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this.Delegate();
                return null;
            }
        }


        public void Delegate() {
            this._g.getCompetitorView(((int) (2))).userItem_GlowUserRoketEmpty();
            this._g._paramFilter.removeAllEventListeners();
        }
    }
}
