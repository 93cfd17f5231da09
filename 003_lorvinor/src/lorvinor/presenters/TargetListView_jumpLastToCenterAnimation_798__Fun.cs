/*
 * Handles change_users: it loads competitor view 1 with the first competitor and view 3 with the
 * third.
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
	public class TargetListView_jumpLastToCenterAnimation_798__Fun : global::haxe.lang.Function {
		public    global::Array<object> competitors;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpLastToCenterAnimation_798__Fun(global::Array<object> competitors, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.competitors = competitors;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			this._g.getCompetitorView(1).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[0]) ));
			// Index 2 is read, so the list needs at least three CompetitorModel entries when the
			// event fires. This differs from the center-to-first handler, which reads index 1.
			this._g.getCompetitorView(3).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[2]) ));
			return null;
		}
		
	}
}
