/*
 * Handles changeColorUser: it resets competitor view 2 to the starting league position with the
 * user's status. The jump sequence registers it through addOnceEventListener.
 */
using haxe.root;
using lorvinor.models;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Actions.Instant;
using Evtero.Components;
using Evtero.Fsm;
using Evtero.Scene.V3;
namespace lorvinor.presenters
{
	public class TargetListView_jumpLastToCenterAnimation_780__Fun : global::haxe.lang.Function {
		public    global::lorvinor.models.CompetitorModel userData;
		
		public    int startPos;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpLastToCenterAnimation_780__Fun(global::lorvinor.models.CompetitorModel userData, int startPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.startPos = startPos;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			// Both arguments were captured when the handler was built, so later changes to
			// startPos in the caller don't reach it.
			this._g.getCompetitorView(2).updateLeaguePosition(this.startPos, this.userData.status);
			return null;
		}
		
	}
}
