/*
 * Handler for each "counting" event: it lowers the shared position by stepPos, shows the rounded
 * value on competitor view 2, and passes the value to _g's progress message.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketLastToCenterAnimation_1201__Fun : Function {
        public double stepPos;
        public int startPos;
        public double[] curPos;
        public TargetListView _g;
        public TargetListView_rocketLastToCenterAnimation_1201__Fun(double stepPos, int startPos, double[] curPos, TargetListView _g) : base(0, 0) {
            this.stepPos = stepPos;
            this.startPos = startPos;
            this.curPos = curPos;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                // curPos is the starter's array, so each decrement carries over to the next call.
                // With startPos 20 and stepPos 3.4, successive values are 16.6 and 13.2, shown as
                // 17 and 13.
                curPos[0] -= this.stepPos;
                int i = global::Math.round(curPos[0]);
                this._g.getCompetitorView(((int) (2))).fastSwitchLeaguePosition(i);
                // The start-place message is shown only after the rounded value falls below
                // startPos. A first value of 19.6 from startPos 20 rounds to 20 and skips it.
                if (i < this.startPos) {
                    this._g.showCurrentMessage(this.startPos);
                }

                this._g.updateProgressMessage(i);
                return null;
            }
        }
    }
}
