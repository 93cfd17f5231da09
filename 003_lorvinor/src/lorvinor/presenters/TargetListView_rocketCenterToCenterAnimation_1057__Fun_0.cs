/*
 * Cleanup run when the default state is entered. It stops the "counting" handler and takes the
 * below-player row out of _userBelow with ComponentRemoveMode.Remove. positionCounter has to be
 * the very instance given to addEventListener, or the count keeps going.
 */
using Evtero.Scene.V3;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1057__Fun_0 : Function {
        public Function positionCounter;
        public TargetListCompetitorView belowPlayer;
        public TargetListView _g;
        public TargetListView_rocketCenterToCenterAnimation_1057__Fun_0(Function positionCounter, TargetListCompetitorView belowPlayer, TargetListView _g) : base(0, 0) {
            this.positionCounter = positionCounter;
            this.belowPlayer = belowPlayer;
            this._g = _g;
        }


        public override object __hx_invoke0_o() {
            {
                this._g._paramFilter.removeEventListener("counting", this.positionCounter);
                this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), ((global::Evtero.Components.ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Remove) ));
                return null;
            }
        }
    }
}
