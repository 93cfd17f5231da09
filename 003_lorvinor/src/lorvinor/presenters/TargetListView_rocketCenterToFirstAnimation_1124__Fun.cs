/*
 * Handler for the once-only "to_high_place" event: it starts the place-jump animation of
 * competitor view 2 toward endPos.
 */
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToFirstAnimation_1124__Fun : Function {
        public int endPos;
        public TargetListView _g;
        public TargetListView_rocketCenterToFirstAnimation_1124__Fun(int endPos, TargetListView _g) : base(0, 0) {
            this.endPos = endPos;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g.getCompetitorView(((int) (2))).startRocketJumpPlaceAnim(this.endPos);
                return null;
            }
        }
    }
}
