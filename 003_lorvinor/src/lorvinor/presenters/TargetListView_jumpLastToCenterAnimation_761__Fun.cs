/*
 * Runs the last-to-center jump sequence on a TargetListView. It adds the above- and below-player
 * nodes, fills competitor views 1 and 2 with swapped ranks and sets the glow. It then wires
 * _paramFilter events that drive view 2 and the progress counter, and starts
 * contentLeague_JumpLastToCenter. Entering defaultState stops the counter and removes both nodes,
 * while jumpAnim.Done calls contentLeague_DefaultState on the view. Each wrapper removes itself
 * after one firing.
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
	public class TargetListView_jumpLastToCenterAnimation_761__Fun : global::haxe.lang.Function {
		public    global::lorvinor.models.CompetitorModel userData;
		
		public    double stepPos;
		
		public    int startPos;
		
		public    global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim;
		
		public    int endPos;
		
		public    global::Evtero.Fsm.AbstractState defaultState;
		
		public    global::Array<object> competitors;
		
		public    int compCount;
		
		public    global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public    global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public    global::lorvinor.presenters.TargetListView _g;
		
		public  TargetListView_jumpLastToCenterAnimation_761__Fun(global::lorvinor.models.CompetitorModel userData, double stepPos, int startPos, global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim, int endPos, global::Evtero.Fsm.AbstractState defaultState, global::Array<object> competitors, int compCount, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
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
		
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// _userAbove is cast to ContainerNode to add abovePlayer; both nodes are removed again by
		/// the Entering cleanup.
		/// </summary>
		public   void Delegate() {
			( (global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ));
			this._g._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ));
			// This reads indices compCount - 2 and compCount - 3, so compCount must be at least 3.
			// The edits below go to copy() results, not to competitors[compCount - 2] itself.
			global::lorvinor.models.CompetitorModel halfObj = ((global::lorvinor.models.CompetitorModel) ((( (global::lorvinor.models.CompetitorModel) (this.competitors[this.compCount - 2]) )).copy()) );
			// thisObj takes halfObj's status and position before halfObj is overwritten. If the
			// steps were reversed, the user would get the third-from-last entry's rank instead.
			global::lorvinor.models.CompetitorModel thisObj = ((global::lorvinor.models.CompetitorModel) (this.userData.copy()) );
			thisObj.status = halfObj.status;
			thisObj.position = halfObj.position;
			// Example: with compCount 5, competitors[3] at position 12 and competitors[2] at
			// position 11, view 2 shows the user at 12 and view 1 shows competitors[3]'s data at
			// 11. thirdObj is only read here.
			global::lorvinor.models.CompetitorModel thirdObj = ((global::lorvinor.models.CompetitorModel) (this.competitors[this.compCount - 3]) );
			halfObj.status = thirdObj.status;
			halfObj.position = thirdObj.position;
			this._g.getCompetitorView(1).setData(halfObj);
			this._g.getCompetitorView(2).setData(thisObj);
			// The glow follows the user's own status, not the status borrowed into thisObj.
			this._g.setGlowColor(this.userData.status);
			this._g._paramFilter.addOnceEventListener("changeColorUser", new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_780__Fun(this.userData, this.startPos, this._g));
			// curPos is shared with the counting handler in a one-element array, so its decrements
			// persist between ticks. It starts at startPos.
			double[] curPos = new double[]{this.startPos};
			global::haxe.lang.Function closure5 = new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_785__Fun(this.stepPos, this.startPos, curPos, this._g);
			// Counting is a persistent listener. closure5 is kept so that the Entering cleanup
			// removes exactly this reference.
			this._g._paramFilter.addEventListener("counting", closure5);
			// For this sequence, change_users fills view 1 with competitors[0] and view 3 with
			// competitors[2].
			this._g._paramFilter.addOnceEventListener("change_users", new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_798__Fun(this.competitors, this._g));
			this._g._paramFilter.addOnceEventListener("to_high_place", new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_803__Fun(this.endPos, this._g));
			global::Evtero.Fsm.AbstractState this1 = this.defaultState;
			// This cleanup gets no competitor list: it stops the counter and removes the two
			// nodes, but leaves the view data as it is.
			global::haxe.lang.Function listener = new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_807__Fun_0(closure5, this.belowPlayer, this.abovePlayer, this._g);
			global::System.Action[] action4 = new global::System.Action[1];
			global::System.Action[] action5 = action4;
			// The one-element array lets the wrapper read its own delegate back and remove it from
			// Entering after one run.
			action5[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_807__Fun(this1, listener, action4).Delegate);
			this1.Entering += action4[0];
			// Every handler and both nodes are set up before this call, so events it raises
			// synchronously are handled.
			this._g.contentLeague_JumpLastToCenter();
			global::Evtero.Actions.AbstractAction this2 = this.jumpAnim;
			// When invoked, this calls contentLeague_DefaultState on _g by name. It is hooked to
			// jumpAnim's Done below.
			global::haxe.lang.Closure closure6 = new global::haxe.lang.Closure(this._g, "contentLeague_DefaultState", 358158791);
			global::System.Action[] action6 = new global::System.Action[1];
			global::System.Action[] action7 = action6;
			action7[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_815__Fun(this2, closure6, action6).Delegate);
			this2.Done += action6[0];
		}
		
	}
}
