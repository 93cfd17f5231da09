/*
 * Cleanup run when the default state is entered. It clears the rocket glow on competitor view 2,
 * stops the "counting" handler, and removes both extra rows: the above-player row from _userAbove
 * and the below-player row from _userBelow. Both removals use ComponentRemoveMode.Remove.
 * positionCounter has to be the instance registered for "counting", or the count keeps going.
 */
using Evtero.Scene.V3;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketLastToCenterAnimation_1223__Fun_0 : Function {
        public Function positionCounter;
        public TargetListCompetitorView belowPlayer;
        public TargetListCompetitorView abovePlayer;
        public TargetListView _g;
        public TargetListView_rocketLastToCenterAnimation_1223__Fun_0(Function positionCounter, TargetListCompetitorView belowPlayer, TargetListCompetitorView abovePlayer, TargetListView _g) : base(0, 0) {
            this.positionCounter = positionCounter;
            this.belowPlayer = belowPlayer;
            this.abovePlayer = abovePlayer;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g.getCompetitorView(((int) (2))).userItem_GlowUserRoketEmpty();
                this._g._paramFilter.removeEventListener("counting", this.positionCounter);
                ((global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ), ((global::Evtero.Components.ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Remove) ));
                this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), ((global::Evtero.Components.ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Remove) ));
                return null;
            }
        }
    }
}
