/*
 * Each counting event moves the shared position down by stepPos, rounds it, and shows the result
 * on competitor view 2 and in the progress message.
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
	public class TargetListView_jumpLastToCenterAnimation_785__Fun : global::haxe.lang.Function {
		public    double stepPos;
		
		public    int startPos;
		
		public    double[] curPos;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpLastToCenterAnimation_785__Fun(double stepPos, int startPos, double[] curPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.stepPos = stepPos;
			this.startPos = startPos;
			this.curPos = curPos;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			double[] curPos = this.curPos;
			curPos[0] = curPos[0] - this.stepPos;
			// Example: with startPos 20 and stepPos 1.3, the first tick gives 18.7, which rounds
			// to 19. That is below 20, so showCurrentMessage(20) runs, and the progress message
			// gets 19.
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
