/*
 * Starts the centre-to-centre rocket sequence on a TargetListView. Delegate shows the below-player
 * row, tints the glow by the user's status, and puts handlers on _g._paramFilter for the named
 * steps of the animation. Of the five handlers, four run once and the "counting" one stays until
 * the default state is entered. That state's Entering handler then removes it and the below-player
 * row. When jumpAnim reports Done, contentLeague_DefaultState is called on _g, and each state or
 * action handler detaches itself after its first run.
 */
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Fsm;
using Evtero.Scene.V3;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketCenterToCenterAnimation_1021__Fun : Function {
        public lorvinor.models.CompetitorModel userData;
        /// <summary>
        /// Amount taken off the running position on every "counting" event; the count begins at
        /// startPos.
        /// </summary>
        public double stepPos;
        public int startPos;
        public AbstractIntervalAction jumpAnim;
        public int endPos;
        /// <summary>
        /// State whose next Entering runs the cleanup that ends the count.
        /// </summary>
        public AbstractState defaultState;
        public global::Array<object> competitors;
        public TargetListCompetitorView belowPlayer;
        public TargetListView _g;
        public TargetListView_rocketCenterToCenterAnimation_1021__Fun(lorvinor.models.CompetitorModel userData, double stepPos, int startPos, AbstractIntervalAction jumpAnim, int endPos, AbstractState defaultState, global::Array<object> competitors, TargetListCompetitorView belowPlayer, TargetListView _g) : base(0, 0) {
            this.userData = userData;
            this.stepPos = stepPos;
            this.startPos = startPos;
            this.jumpAnim = jumpAnim;
            this.endPos = endPos;
            this.defaultState = defaultState;
            this.competitors = competitors;
            this.belowPlayer = belowPlayer;
            this._g = _g;
        }


        /// <summary>
        /// Zero-argument entry point of Function; it runs Delegate and always returns null.
        /// </summary>
        public override object __hx_invoke0_o() {
            {
                this.Delegate();
                return null;
            }
        }


        public void Delegate() {
            this._g._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ));
            this._g.setGlowColor(this.userData.status);
            global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1026__Fun _paramFilter_join_listener = new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1026__Fun(this._g);
            this._g._paramFilter.addOnceEventListener("cellPpopsOut", _paramFilter_join_listener);
            global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1030__Fun _paramFilter_join_listener1 = new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1030__Fun(this.userData, this.startPos, this._g);
            this._g._paramFilter.addOnceEventListener("changeColorUser", _paramFilter_join_listener1);
            // The running position is kept in a one-element array so the "counting" handler can
            // change it and keep the change between events. It starts at startPos, for example 10.
            double[] curPos = new double[]{((double) (this.startPos) )};
            global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1035__Fun _paramFilter_listener_listener = new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1035__Fun(this.stepPos, this.startPos, curPos, this._g);
            this._g._paramFilter.addEventListener("counting", _paramFilter_listener_listener);
            global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1048__Fun _paramFilter_join_listener2 = new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1048__Fun(this.competitors, this._g);
            this._g._paramFilter.addOnceEventListener("change_users", _paramFilter_join_listener2);
            global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1053__Fun _paramFilter_join_listener3 = new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1053__Fun(this.endPos, this._g);
            this._g._paramFilter.addOnceEventListener("to_high_place", _paramFilter_join_listener3);
            AbstractState this1 = this.defaultState;
            // The cleanup is given the same "counting" handler instance registered above, so it
            // can name that instance when removing it.
            Function listener = new TargetListView_rocketCenterToCenterAnimation_1057__Fun_0(_paramFilter_listener_listener, this.belowPlayer, this._g);
            // The one-shot wrapper must unsubscribe its own delegate, so the delegate is created
            // first, stored in action[0], and read back from the shared array when the wrapper
            // runs.
            global::System.Action[] action = new global::System.Action[]{default(global::System.Action)};
            action[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1057__Fun(this1, listener, action).Delegate)
            ;
            this1.Entering += action[0]
            ;
            // The animation starts only after every handler is attached, so any event it raises
            // from here on already has a listener.
            this._g.contentLeague_RocketCenterToCenter();
            AbstractAction this2 = this.jumpAnim;
            // Bound call to _g.contentLeague_DefaultState, to be run once when jumpAnim finishes.
            Function listener1 = new haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
            global::System.Action[] action1 = new global::System.Action[]{default(global::System.Action)};
            action1[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1064__Fun(this2, listener1, action1).Delegate)
            ;
            this2.Done += action1[0]
            ;
        }
    }
}
