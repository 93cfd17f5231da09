/*
 * Handler for the once-only "cellPpopsOut" event: it switches on the rocket glow of the competitor
 * view at index 2.
 */
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1026__Fun : Function {
        public TargetListView _g;
        public TargetListView_rocketCenterToCenterAnimation_1026__Fun(TargetListView _g) : base(0, 0) {
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g.getCompetitorView(((int) (2))).userItem_GlowUserRoket();
                return null;
            }
        }
    }
}
