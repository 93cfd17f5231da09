/*
 * Runs the center-to-first jump sequence on a TargetListView. It shows the below-player node, sets
 * the glow and wires _paramFilter events that drive competitor view 2 and the progress counter. It
 * then starts contentLeague_JumpCenterToFirst and arranges teardown through two self-removing
 * handlers. Entering defaultState resets views 2 and 3, stops the counter and removes the below
 * node, while jumpAnim.Done calls contentLeague_DefaultState on the view. The fields hold values
 * captured when the sequence was scheduled and are only read here.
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
	public class TargetListView_jumpCenterToFirstAnimation_930__Fun : global::haxe.lang.Function {
		public    global::lorvinor.models.CompetitorModel userData;
		
		public    double stepPos;
		
		public    int startPos;
		
		public    global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim;
		
		public    int endPos;
		
		public    global::Evtero.Fsm.AbstractState defaultState;
		
		public    global::Array<object> competitors;
		
		public    global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpCenterToFirstAnimation_930__Fun(global::lorvinor.models.CompetitorModel userData, double stepPos, int startPos, global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim, int endPos, global::Evtero.Fsm.AbstractState defaultState, global::Array<object> competitors, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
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
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Every handler is registered before contentLeague_JumpCenterToFirst runs, so any
		/// _paramFilter event that call raises synchronously already has a listener.
		/// </summary>
		public   void Delegate() {
			this._g._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ));
			this._g.setGlowColor(this.userData.status);
			this._g._paramFilter.addOnceEventListener("changeColorUser", new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_935__Fun(this.userData, this.startPos, this._g));
			// curPos is a one-element array shared with the counting handler, so each tick's
			// decrement carries over to the next tick. It starts at startPos.
			double[] curPos = new double[]{this.startPos};
			global::haxe.lang.Function closure3 = new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_940__Fun(this.stepPos, this.startPos, curPos, this._g);
			// Counting uses addEventListener rather than the once variant. closure3 is kept so
			// that the Entering cleanup can remove this same reference.
			this._g._paramFilter.addEventListener("counting", closure3);
			this._g._paramFilter.addOnceEventListener("change_users", new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_953__Fun(this.competitors, this._g));
			this._g._paramFilter.addOnceEventListener("to_high_place", new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_958__Fun(this.endPos, this._g));
			global::Evtero.Fsm.AbstractState this1 = this.defaultState;
			// This cleanup receives closure3, the competitor list and belowPlayer, which lets it
			// undo the setup above when defaultState is entered.
			global::haxe.lang.Function listener = new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_962__Fun_0(closure3, this.competitors, this.belowPlayer, this._g);
			global::System.Action[] action3 = new global::System.Action[1];
			global::System.Action[] action4 = action3;
			// The one-element array lets the wrapper find and remove its own delegate after its
			// first run.
			action4[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_962__Fun(this1, listener, action3).Delegate);
			this1.Entering += action3[0];
			this._g.contentLeague_JumpCenterToFirst();
			global::Evtero.Actions.AbstractAction this2 = this.jumpAnim;
			// When invoked, this calls contentLeague_DefaultState on _g by name. It is fired from
			// jumpAnim's Done event below.
			global::haxe.lang.Closure closure4 = new global::haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
			global::System.Action[] action5 = new global::System.Action[1];
			global::System.Action[] action6 = action5;
			action6[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_971__Fun(this2, closure4, action5).Delegate);
			this2.Done += action5[0];
		}
		
	}
}
