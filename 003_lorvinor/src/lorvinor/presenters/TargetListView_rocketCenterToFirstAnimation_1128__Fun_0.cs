/*
 * Cleanup run when the default state is entered. It first gives competitor views 2 and 3 the
 * entries at indexes 1 and 2 of competitors, then stops the "counting" handler and removes the
 * below-player row from _userBelow with ComponentRemoveMode.Remove. competitors therefore needs at
 * least three entries. positionCounter has to be the instance that was registered, or the count
 * keeps changing view 2 after it has been given competitors[1].
 */
using Evtero.Scene.V3;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToFirstAnimation_1128__Fun_0 : Function {
        public Function positionCounter;
        public global::Array<object> competitors;
        public TargetListCompetitorView belowPlayer;
        public TargetListView _g;
        public TargetListView_rocketCenterToFirstAnimation_1128__Fun_0(Function positionCounter, global::Array<object> competitors, TargetListCompetitorView belowPlayer, TargetListView _g) : base(0, 0) {
            this.positionCounter = positionCounter;
            this.competitors = competitors;
            this.belowPlayer = belowPlayer;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g.getCompetitorView(((int) (2))).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[1]) ));
                this._g.getCompetitorView(((int) (3))).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[2]) ));
                this._g._paramFilter.removeEventListener("counting", this.positionCounter);
                this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), ((global::Evtero.Components.ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Remove) ));
                return null;
            }
        }
    }
}
