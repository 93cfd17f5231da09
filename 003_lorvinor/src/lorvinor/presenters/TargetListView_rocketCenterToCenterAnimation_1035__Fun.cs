/*
 * Handler for each "counting" event: it lowers the shared position by stepPos, shows the rounded
 * value on competitor view 2, and passes the value to _g's progress message.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1035__Fun : Function {
        public double stepPos;
        public int startPos;
        public double[] curPos;
        public TargetListView _g;
        public TargetListView_rocketCenterToCenterAnimation_1035__Fun(double stepPos, int startPos, double[] curPos, TargetListView _g) : base(0, 0) {
            this.stepPos = stepPos;
            this.startPos = startPos;
            this.curPos = curPos;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                // curPos is the array created by the starter, so each decrement carries over to
                // the next call. With startPos 10 and stepPos 2.4, successive values are 7.6 and
                // 5.2, shown as 8 and 5.
                curPos[0] -= this.stepPos;
                int i = global::Math.round(curPos[0]);
                this._g.getCompetitorView(((int) (2))).fastSwitchLeaguePosition(i);
                // The start-place message is shown only after the rounded value drops below
                // startPos. With stepPos 0.3, the first call rounds 9.7 to 10, so it is skipped.
                if (i < this.startPos) {
                    this._g.showCurrentMessage(this.startPos);
                }

                this._g.updateProgressMessage(i);
                return null;
            }
        }
    }
}
