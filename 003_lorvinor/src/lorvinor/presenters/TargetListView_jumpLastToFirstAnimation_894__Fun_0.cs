/*
 * Undoes the last-to-first setup when defaultState is entered. It reloads views 2 and 3 from the
 * competitor list, removes the counting handler from _paramFilter, and takes the above- and
 * below-player nodes out of their containers. Its fields are captured by the sequence that
 * registered it.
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
	public class TargetListView_jumpLastToFirstAnimation_894__Fun_0 : global::haxe.lang.Function {
		public    global::haxe.lang.Function positionCounter;
		
		public    global::Array<object> competitors;
		
		public    global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public    global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpLastToFirstAnimation_894__Fun_0(global::haxe.lang.Function positionCounter, global::Array<object> competitors, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.positionCounter = positionCounter;
			this.competitors = competitors;
			this.belowPlayer = belowPlayer;
			this.abovePlayer = abovePlayer;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			// competitors[1] and competitors[2] are read, so the list must hold at least three
			// entries at this point. This overwrites the swapped data set at the start of the
			// sequence.
			this._g.getCompetitorView(2).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[1]) ));
			this._g.getCompetitorView(3).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[2]) ));
			// positionCounter is the reference the setup passed to addEventListener for counting.
			// Removing it before the nodes means no tick updates view 2 during teardown.
			this._g._paramFilter.removeEventListener("counting", this.positionCounter);
			( (global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			// Both nodes are removed with ComponentRemoveMode.Dispose. abovePlayer uses the
			// ContainerNode cast on the line above, matching how it was added.
			this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			return null;
		}
		
	}
}
