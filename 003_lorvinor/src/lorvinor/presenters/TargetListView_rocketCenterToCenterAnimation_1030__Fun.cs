/*
 * Handler for the once-only "changeColorUser" event: it sets competitor view 2 to the starting
 * league position, startPos, together with userData.status. It keeps references to the model and
 * the list view instead of copies of their values.
 */
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1030__Fun : Function {
        public lorvinor.models.CompetitorModel userData;
        public int startPos;
        public TargetListView _g;
        public TargetListView_rocketCenterToCenterAnimation_1030__Fun(lorvinor.models.CompetitorModel userData, int startPos, TargetListView _g) : base(0, 0) {
            this.userData = userData;
            this.startPos = startPos;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g.getCompetitorView(((int) (2))).updateLeaguePosition(this.startPos, this.userData.status);
                return null;
            }
        }
    }
}
