/*
 * Starts the last-to-centre rocket sequence on a TargetListView. Delegate adds an above-player and
 * a below-player row, then fills competitor views 1 and 2 from the last entries of competitors. In
 * this, the user's model takes the place of the second-to-last entry, and that entry takes the
 * place of the third-to-last. It then tints the glow and puts the same five step handlers on
 * _g._paramFilter as the other rocket sequences. A one-shot Entering handler on the default state
 * stops the count and removes both extra rows, and jumpAnim's Done leads once to
 * contentLeague_DefaultState on _g.
 */
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Fsm;
using Evtero.Scene.V3;
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class TargetListView_rocketLastToCenterAnimation_1173__Fun : Function {
        public lorvinor.models.CompetitorModel userData;
        /// <summary>
        /// Amount taken off the running position on every "counting" event; the count begins at
        /// startPos.
        /// </summary>
        public double stepPos;
        public int startPos;
        public AbstractIntervalAction jumpAnim;
        public int endPos;
        public AbstractState defaultState;
        public global::Array<object> competitors;
        /// <summary>
        /// Number of competitor entries counted from the end. The indexes compCount - 2 and
        /// compCount - 3 below require it to be at least 3.
        /// </summary>
        public int compCount;
        public TargetListCompetitorView belowPlayer;
        public TargetListCompetitorView abovePlayer;
        public TargetListView _g;
        public TargetListView_rocketLastToCenterAnimation_1173__Fun(lorvinor.models.CompetitorModel userData, double stepPos, int startPos, AbstractIntervalAction jumpAnim, int endPos, AbstractState defaultState, global::Array<object> competitors, int compCount, TargetListCompetitorView belowPlayer, TargetListCompetitorView abovePlayer, TargetListView _g) : base(0, 0) {
            this.userData = userData;
            this.stepPos = stepPos;
            this.startPos = startPos;
            this.jumpAnim = jumpAnim;
            this.endPos = endPos;
            this.defaultState = defaultState;
            this.competitors = competitors;
            this.compCount = compCount;
            this.belowPlayer = belowPlayer;
            this.abovePlayer = abovePlayer;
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


        /// <summary>
        /// _userAbove is cast to ContainerNode to reach AddChild. The cleanup uses the same cast to
        /// remove the row again.
        /// </summary>
        public void Delegate() {
            ((global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ));
            this._g._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ));
            // Both models are worked on as results of copy(), so the fields set below are not
            // written to the competitors entries or to userData themselves. With compCount 5, this
            // starts as a copy of competitors[3].
            global::lorvinor.models.CompetitorModel preCompetitorUserData = ((global::lorvinor.models.CompetitorModel) (((global::lorvinor.models.CompetitorModel) (this.competitors[(this.compCount - 2)]) )).copy() );
            global::lorvinor.models.CompetitorModel copy = this.userData.copy();
            // The user's copy takes the status and position of competitors[compCount - 2]. In the
            // compCount 5 example, that is the place held by entry 3.
            copy.status = preCompetitorUserData.status;
            copy.position = preCompetitorUserData.position;
            // This has to come after the two lines above. Otherwise the user's copy would receive
            // the values of competitors[compCount - 3], entry 2 when compCount is 5, instead of
            // those of entry 3.
            preCompetitorUserData.status = ((global::lorvinor.models.CompetitorModel) (this.competitors[(this.compCount - 3)]) ).status;
            preCompetitorUserData.position = ((global::lorvinor.models.CompetitorModel) (this.competitors[(this.compCount - 3)]) ).position;
            // View 1 shows the neighbour moved one place up, and view 2 shows the user in that
            // neighbour's old place.
            this._g.getCompetitorView(((int) (1))).setData(preCompetitorUserData);
            this._g.getCompetitorView(((int) (2))).setData(copy);
            this._g.setGlowColor(this.userData.status);
            global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1192__Fun _paramFilter_join_listener = new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1192__Fun(this._g);
            this._g._paramFilter.addOnceEventListener("cellPpopsOut", _paramFilter_join_listener);
            global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1196__Fun _paramFilter_join_listener1 = new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1196__Fun(this.userData, this.startPos, this._g);
            this._g._paramFilter.addOnceEventListener("changeColorUser", _paramFilter_join_listener1);
            // The running position is kept in a one-element array so the "counting" handler can
            // change it and keep the change between events. It starts at startPos.
            double[] curPos = new double[]{((double) (this.startPos) )};
            global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1201__Fun _paramFilter_listener_listener = new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1201__Fun(this.stepPos, this.startPos, curPos, this._g);
            this._g._paramFilter.addEventListener("counting", _paramFilter_listener_listener);
            global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1214__Fun _paramFilter_join_listener2 = new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1214__Fun(this.competitors, this._g);
            this._g._paramFilter.addOnceEventListener("change_users", _paramFilter_join_listener2);
            global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1219__Fun _paramFilter_join_listener3 = new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1219__Fun(this.endPos, this._g);
            this._g._paramFilter.addOnceEventListener("to_high_place", _paramFilter_join_listener3);
            AbstractState this1 = this.defaultState;
            // The cleanup gets the registered "counting" handler instance and both extra rows, so
            // it can undo everything this method added.
            Function listener = new TargetListView_rocketLastToCenterAnimation_1223__Fun_0(_paramFilter_listener_listener, this.belowPlayer, this.abovePlayer, this._g);
            // The wrapper has to remove its own delegate, so the delegate goes into action[0]
            // after creation and the wrapper reads it from there.
            global::System.Action[] action = new global::System.Action[]{default(global::System.Action)};
            action[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1223__Fun(this1, listener, action).Delegate)
            ;
            this1.Entering += action[0]
            ;
            // The animation starts only after all handlers are attached, so any event it raises
            // from here on has a listener.
            this._g.contentLeague_RocketLastToCenter();
            AbstractAction this2 = this.jumpAnim;
            // Bound call to _g.contentLeague_DefaultState, to be run once when jumpAnim finishes.
            Function listener1 = new haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
            global::System.Action[] action1 = new global::System.Action[]{default(global::System.Action)};
            action1[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1233__Fun(this2, listener1, action1).Delegate)
            ;
            this2.Done += action1[0]
            ;
        }
    }
}
