/*
 * Undoes the last-to-center setup when defaultState is entered. It removes the counting handler
 * from _paramFilter, then takes the above-player node out of _userAbove and the below-player node
 * out of _userBelow. Competitor view data is left as it is.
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
	public class TargetListView_jumpLastToCenterAnimation_807__Fun_0 : global::haxe.lang.Function {
		public    global::haxe.lang.Function positionCounter;
		
		public    global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public    global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpLastToCenterAnimation_807__Fun_0(global::haxe.lang.Function positionCounter, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.positionCounter = positionCounter;
			this.belowPlayer = belowPlayer;
			this.abovePlayer = abovePlayer;
			this._g = _g;
		}
		
		
		public override   object __hx_invoke0_o() {
			// positionCounter is the same reference the setup added for counting. Removing it
			// first means no counting tick runs while the nodes are being taken down.
			this._g._paramFilter.removeEventListener("counting", this.positionCounter);
			( (global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			// Both nodes are removed with ComponentRemoveMode.Dispose. abovePlayer goes through a
			// ContainerNode cast on the line above because _userAbove is typed differently from
			// _userBelow.
			this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			return null;
		}
		
	}
}
