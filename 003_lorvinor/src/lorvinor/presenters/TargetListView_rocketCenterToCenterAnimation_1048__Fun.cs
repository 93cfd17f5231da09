/*
 * Handler for the once-only "change_users" event: it gives competitor views 1 and 3 the entries at
 * indexes 0 and 2 of competitors. The list therefore needs at least three entries, each cast to
 * CompetitorModel.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1048__Fun : Function {
        public global::Array<object> competitors;
        public TargetListView _g;
        public TargetListView_rocketCenterToCenterAnimation_1048__Fun(global::Array<object> competitors, TargetListView _g) : base(0, 0) {
            this.competitors = competitors;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g.getCompetitorView(((int) (1))).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[0]) ));
                this._g.getCompetitorView(((int) (3))).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[2]) ));
                return null;
            }
        }
    }
}
