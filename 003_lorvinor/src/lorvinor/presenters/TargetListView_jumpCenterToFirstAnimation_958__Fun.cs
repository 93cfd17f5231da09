/*
 * Handles to_high_place: it starts the rocket jump place animation on competitor view 2 toward
 * endPos.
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
	public class TargetListView_jumpCenterToFirstAnimation_958__Fun : global::haxe.lang.Function {
		public    int endPos;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpCenterToFirstAnimation_958__Fun(int endPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.endPos = endPos;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			// endPos is an int copied in at construction, so later changes to the caller's
			// variable don't reach this handler.
			this._g.getCompetitorView(2).startRocketJumpPlaceAnim(this.endPos);
			return null;
		}
		
	}
}
