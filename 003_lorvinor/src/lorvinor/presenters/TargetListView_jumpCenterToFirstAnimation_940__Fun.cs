/*
 * Each counting event lowers the shared position by stepPos, rounds it, and shows the result on
 * competitor view 2 and in the progress message.
 */
using haxe.root;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Actions.Instant;
using Evtero.Components;
using Evtero.Fsm;
using Evtero.Scene.V3;
namespace lorvinor.presenters
{
	public class TargetListView_jumpCenterToFirstAnimation_940__Fun : global::haxe.lang.Function {
		public    double stepPos;
		
		public    int startPos;
		
		public    double[] curPos;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpCenterToFirstAnimation_940__Fun(double stepPos, int startPos, double[] curPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.stepPos = stepPos;
			this.startPos = startPos;
			this.curPos = curPos;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			double[] curPos = this.curPos;
			curPos[0] = curPos[0] - this.stepPos;
			// Example: with startPos 10 and stepPos 0.4, the first tick gives 9.6, which rounds to
			// 10, so no current message appears. The next tick gives 9.2, which rounds to 9; that
			// is below 10, so showCurrentMessage(10) runs as well.
			int value = global::Math.round(this.curPos[0]);
			this._g.getCompetitorView(2).fastSwitchLeaguePosition(value);
			if (value < this.startPos) {
				this._g.showCurrentMessage(this.startPos);
			}
			this._g.updateProgressMessage(value);
			return null;
		}
		
	}
}
