/*
 * Closures that run the steps of TargetListView's league-table animations. Each one holds the view
 * in _g plus the values it needs from the method that created it. When called, a closure changes
 * competitor rows 1 to 3 (row 2 is the player), adds named listeners on _paramFilter, and then
 * starts a contentLeague_ transition. Many closures are wrappers that put a Function inside a
 * System.Action kept in a one-element array, so the Action can unsubscribe itself from an action's
 * Done or a state's Entering or Entered after its first call. Each sequence returns to the default
 * state through contentLeague_DefaultState when its animation's Done fires.
 */
namespace lorvinor.presenters {
	/// <summary>
	/// Ending step of the rocket-to-centre path: it turns off the player's rocket glow on row 2 and
	/// clears all listeners on _paramFilter, in that order.
	/// </summary>
	public class TargetListView_rocketLastToCenterAnimation_1236__Fun : global::haxe.lang.Function {
		
		
		/// <summary>
		/// base(0, 0) goes with the __hx_invoke0_o override, so this object is called with no
		/// arguments.
		/// </summary>
		public TargetListView_rocketLastToCenterAnimation_1236__Fun(global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		/// <summary>
		/// The dynamic entry point forwards to Delegate and returns null, so the same code can be
		/// used as a Haxe Function or, through Delegate, as a System.Action.
		/// </summary>
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Row 2 is the player's row in every closure here.
		/// </summary>
		public  void Delegate() {
			this._g.getCompetitorView(2).userItem_GlowUserRoketEmpty();
			// Removes every listener on _paramFilter, including those of other animations still
			// waiting, not only the ones this animation added.
			this._g._paramFilter.removeAllEventListeners();
		}
		
		
		/// <summary>
		/// The owning view; all row, filter and container access goes through it.
		/// </summary>
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "cellPpopsOut" in the rocket-to-first sequence. It turns the glow on for
	/// the player's row, and the cleanup step later turns it off again.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1288__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1288__Fun(global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// Only the glow changes here; row data and places stay as set by the main step.
			this._g.getCompetitorView(2).userItem_GlowUserRoket();
			return null;
		}
		
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "changeColorUser". It holds the original user model, not the copy shown on
	/// row 2, so the status it applies is the player's own.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1292__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1292__Fun(global::lorvinor.models.CompetitorModel userData, int startPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.startPos = startPos;
			this._g = _g;
		}
		
		
		/// <summary>
		/// Called at most once, because addOnceEventListener registers it.
		/// </summary>
		public override object __hx_invoke0_o() {
			// The player's row goes back to its starting place with the player's own status,
			// before the counting moves it.
			this._g.getCompetitorView(2).updateLeaguePosition(this.startPos, this.userData.status);
			return null;
		}
		
		
		/// <summary>
		/// The user model as passed in; the main step changes only its copy.
		/// </summary>
		public global::lorvinor.models.CompetitorModel userData;
		
		/// <summary>
		/// The place where the counting starts and where this listener puts the player's row back.
		/// </summary>
		public int startPos;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Repeating listener for "counting". It stays subscribed until the cleanup step removes this
	/// exact instance or all listeners are cleared.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1297__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1297__Fun(double stepPos, int startPos, double[] curPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.stepPos = stepPos;
			this.startPos = startPos;
			this.curPos = curPos;
			this._g = _g;
		}
		
		
		/// <summary>
		/// Worked example with a small step: startPos 10 and stepPos 0.4 give 9.6 on the first
		/// event, which rounds to 10, so no message is shown yet; the second event gives 9.2, which
		/// rounds to 9, and then the message appears.
		/// </summary>
		public override object __hx_invoke0_o() {
			// Each "counting" event moves the shown place up by stepPos, so after n events curPos
			// is startPos - n*stepPos. Example: startPos 10, stepPos 2.5 gives 7.5, rounded to 8,
			// then 5, then 2.5 rounded by Math.round.
			curPos[0] -= this.stepPos;
			int position = global::Math.round(this.curPos[0]);
			// Sets the shown place straight away, without animating, on every counting event.
			this._g.getCompetitorView(2).fastSwitchLeaguePosition(position);
			// The current-place message is shown only once the counted place has moved above the
			// start place; on the first step with a small stepPos the rounded value can still
			// equal startPos.
			if (position < this.startPos) {
				// The message always names the start place, not the current counted one.
				this._g.showCurrentMessage(this.startPos);
			}
			
			// The progress message follows the rounded counted place on every event.
			this._g.updateProgressMessage(position);
			return null;
		}
		
		
		/// <summary>
		/// Places moved per "counting" event; it is set when the closure is built and not changed
		/// here.
		/// </summary>
		public double stepPos;
		
		public int startPos;
		
		/// <summary>
		/// One-element array that holds the running position; each call changes slot 0 in place.
		/// </summary>
		public double[] curPos;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "change_users". It reads competitors[0] and competitors[1], so the array
	/// needs at least two entries when the event fires.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1310__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1310__Fun(global::Array<object> competitors, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.competitors = competitors;
			this._g = _g;
		}
		
		
		/// <summary>
		/// Row 2 is left alone here; only the rows around the player change.
		/// </summary>
		public override object __hx_invoke0_o() {
			// Rows 1 and 3 take the first two competitors, the rivals around the player after the
			// jump to first place.
			this._g.getCompetitorView(1).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[0]) ));
			this._g.getCompetitorView(3).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[1]) ));
			return null;
		}
		
		
		public global::Array<object> competitors;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "to_high_place". It starts the place-jump animation on the player's row
	/// towards endPos.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1315__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1315__Fun(int endPos, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.endPos = endPos;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// The target place is fixed when this closure is built; later changes to the caller's
			// value do not reach it.
			this._g.getCompetitorView(2).startRocketJumpPlaceAnim(this.endPos);
			return null;
		}
		
		
		public int endPos;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Cleanup listener for the rocket-to-first sequence. It runs through the Entering wrapper
	/// below when the default state is entered.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1319__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1319__Fun_0(global::haxe.lang.Function positionCounter, global::Array<object> competitors, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.positionCounter = positionCounter;
			this.competitors = competitors;
			this.belowPlayer = belowPlayer;
			this.abovePlayer = abovePlayer;
			this._g = _g;
		}
		
		
		/// <summary>
		/// The call order is row data first, then glow, then detaching the counter, then removing
		/// the two extra rows.
		/// </summary>
		public override object __hx_invoke0_o() {
			// Reads competitors[1] and competitors[2], so the array needs at least three entries.
			this._g.getCompetitorView(2).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[1]) ));
			this._g.getCompetitorView(3).setData(((global::lorvinor.models.CompetitorModel) (this.competitors[2]) ));
			this._g.getCompetitorView(2).userItem_GlowUserRoketEmpty();
			// Only the counter is removed here; the once-listeners have already removed themselves
			// after firing.
			this._g._paramFilter.removeEventListener("counting", this.positionCounter);
			((global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			// Both extra rows are removed with ComponentRemoveMode.Dispose, and these fields still
			// refer to them afterwards.
			this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			return null;
		}
		
		
		/// <summary>
		/// The same Function instance that was registered for "counting"; removal depends on it
		/// being the same object.
		/// </summary>
		public global::haxe.lang.Function positionCounter;
		
		public global::Array<object> competitors;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Binds a listener to a state's Entering event for a single call. The creator builds this
	/// wrapper, stores its Delegate in slot 0 of the shared array, and then subscribes slot 0.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1319__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1319__Fun(global::Evtero.Fsm.AbstractState this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0) {
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		/// <summary>
		/// Forwards to Delegate; the event itself calls Delegate directly through the Action.
		/// </summary>
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Slot 0 is read when the event fires, so it already holds the Action that was subscribed.
		/// </summary>
		public  void Delegate() {
			// Runs the wrapped listener first, then unsubscribes, so the listener fires at most
			// once per registration even if the state is entered again.
			this.listener.__hx_invoke0_o();
			// A C# delegate is removed when target and method match, so the Action read from slot
			// 0 removes the subscription made with it.
			this1.Entering -= this.action[0];
		}
		
		
		/// <summary>
		/// The state whose Entering event this wrapper is subscribed to.
		/// </summary>
		public global::Evtero.Fsm.AbstractState this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Same single-call wrapper as the Entering one, but for an action's Done event.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1331__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1331__Fun(global::Evtero.Actions.AbstractAction this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0) {
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Runs the listener and then unsubscribes from Done.
		/// </summary>
		public  void Delegate() {
			this.listener1.__hx_invoke0_o();
			// The unsubscribe runs after the listener, so it is skipped if the listener throws.
			this2.Done -= this.action1[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Main step of the rocket-to-first sequence. It adds the extra rows, sets up shifted row data,
	/// registers every named listener and the default-state cleanup, starts the transition, and
	/// then links the jump action's end to the default state.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1269__Fun : global::haxe.lang.Function {
		
		
		/// <summary>
		/// Besides _g, it captures ten values from the enclosing method; competitors is shared by
		/// reference with several of the listeners built below.
		/// </summary>
		public TargetListView_rocketLastToFirstAnimation_1269__Fun(global::lorvinor.models.CompetitorModel userData, double stepPos, int startPos, global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim, int endPos, global::Evtero.Fsm.AbstractState defaultState, global::Array<object> competitors, int compCount, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListCompetitorView abovePlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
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
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Delegate is the body; __hx_invoke0_o only forwards to it.
		/// </summary>
		public  void Delegate() {
			((global::Evtero.Scene.V3.ContainerNode) (this._g._userAbove) ).AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.abovePlayer) ));
			// The extra rows must be children before the transition starts, since the transition
			// shows them.
			this._g._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ));
			// Slot compCount-2 is the rival directly above the player; copying it and the user
			// model keeps the shared competitors array unchanged while the shown rows are swapped.
			global::lorvinor.models.CompetitorModel aboveData = ((global::lorvinor.models.CompetitorModel) (this.competitors[(this.compCount - 2)]) ).copy();
			// The copy keeps userData unchanged, so the glow colour and the "changeColorUser"
			// listener still see the player's real status and position.
			global::lorvinor.models.CompetitorModel userCopy = this.userData.copy();
			// The player's row first takes the status and position of the rival just above, so the
			// rocket starts from that place before the counter runs.
			userCopy.status = aboveData.status;
			userCopy.position = aboveData.position;
			// The rival above in turn shows the place of the entry at compCount-3, which shifts
			// the visible ranking one step up for the start of the animation. With five
			// competitors, rows read from indices 3 and 2.
			aboveData.status = ((global::lorvinor.models.CompetitorModel) (this.competitors[(this.compCount - 3)]) ).status;
			aboveData.position = ((global::lorvinor.models.CompetitorModel) (this.competitors[(this.compCount - 3)]) ).position;
			// Row 1 gets the rival copy with the place taken from index compCount-3. If compCount
			// is below 3, the index here is negative.
			this._g.getCompetitorView(1).setData(aboveData);
			// Row 2 shows the player at the rival's former place until the listeners move it.
			this._g.getCompetitorView(2).setData(userCopy);
			// Uses the original status, not the status copied from the rival.
			this._g.setGlowColor(this.userData.status);
			// Each once-listener below removes itself after firing, so a second event of the same
			// name does nothing.
			this._g._paramFilter.addOnceEventListener("cellPpopsOut", new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1288__Fun(this._g));
			// startPos and userData are passed by value and reference, so this listener restores
			// the place the counter starts from.
			this._g._paramFilter.addOnceEventListener("changeColorUser", new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1292__Fun(this.userData, this.startPos, this._g));
			// One-element array so the counting callback can update the running position across
			// calls; a plain double field would not be shared with the listener that removes it.
			double[] pos = new double[]{((double) (this.startPos) )};
			// The same positionCounter instance is later passed to removeEventListener, so it must
			// be kept as one object; a new instance would not match and the counter would keep
			// firing.
			global::haxe.lang.Function positionCounter = ((global::haxe.lang.Function) (new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1297__Fun(this.stepPos, this.startPos, pos, this._g)) );
			// Registered with addEventListener rather than the once form, so it handles every
			// "counting" event.
			this._g._paramFilter.addEventListener("counting", positionCounter);
			// The rival rows are swapped in on this event, before the place jump.
			this._g._paramFilter.addOnceEventListener("change_users", new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1310__Fun(this.competitors, this._g));
			// Hands the target place to the jump animation.
			this._g._paramFilter.addOnceEventListener("to_high_place", new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1315__Fun(this.endPos, this._g));
			// Local alias, so the wrapper and the += below refer to the same state object.
			global::Evtero.Fsm.AbstractState this1 = this.defaultState;
			// When the default state starts entering, this listener puts the final competitors in
			// rows 2 and 3, stops the glow, detaches the counter and disposes the extra above and
			// below rows added at the start.
			global::haxe.lang.Function listener = ((global::haxe.lang.Function) (new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1319__Fun_0(((global::haxe.lang.Function) (positionCounter) ), this.competitors, this.belowPlayer, this.abovePlayer, this._g)) );
			// Filled at the next step, before the subscription, so the wrapper can find its own
			// Action when it fires.
			global::System.Action[] action = new global::System.Action[1];
			// The delegate is stored in a one-element array so the handler can unsubscribe itself
			// by reading its own reference; it runs once and then removes itself from Entering.
			action[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1319__Fun(this1, ((global::haxe.lang.Function) (listener) ), ((global::System.Action[]) (action) )).Delegate);
			this1.Entering += action[0];
			// The state transition is started only after every listener above is attached, so none
			// of the "cellPpopsOut", "counting" or other events fired by it are missed.
			this._g.contentLeague_RocketLastToFirst();
			// The jump action whose Done ends the sequence.
			global::Evtero.Actions.AbstractAction this2 = this.jumpAnim;
			// When the jump action finishes, the view is returned to its default state; that entry
			// then triggers the cleanup listener registered on defaultState.
			global::haxe.lang.Function listener1 = ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((object) (this._g) ), "contentLeague_DefaultState", 358158791)) );
			// Second self-removing slot, for Done, built the same way as the Entering one above.
			global::System.Action[] action1 = new global::System.Action[1];
			action1[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1331__Fun(this2, ((global::haxe.lang.Function) (listener1) ), ((global::System.Action[]) (action1) )).Delegate);
			// Done is subscribed after the transition call, so a Done raised during
			// contentLeague_RocketLastToFirst itself would not reach this listener.
			this2.Done += action1[0];
		}
		
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public double stepPos;
		
		public int startPos;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction jumpAnim;
		
		public int endPos;
		
		public global::Evtero.Fsm.AbstractState defaultState;
		
		public global::Array<object> competitors;
		
		public int compCount;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListCompetitorView abovePlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Single-call wrapper for a state's Entered event; it runs the listener and then unsubscribes.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1333__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1333__Fun_0(global::Evtero.Fsm.AbstractState this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0) {
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Same pattern as the Entering and Done wrappers, but for Entered.
		/// </summary>
		public  void Delegate() {
			this.listener2.__hx_invoke0_o();
			this3.Entered -= this.action2[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState this3;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Entered version of the wrappers, packaged as a one-argument Function, so the listener is
	/// passed in when it is called, not when it is built. The state is fixed in self.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1333__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1333__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0) {
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A Haxe dynamic call passes the argument either as a boxed double or as an object;
			// undefined marks that the object slot was not used. The argument must be a Function
			// or the cast fails.
			global::haxe.lang.Function listener2 = ((global::haxe.lang.Function) (((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((object) (__fn_float1) ) : __fn_dyn1)) );
			// The state is taken from the field, so every call subscribes on that same state.
			global::Evtero.Fsm.AbstractState this3 = this.self;
			global::haxe.lang.Function listener21 = listener2;
			// A new array is made on each call, so each subscription removes only itself.
			global::System.Action[] action2 = new global::System.Action[1];
			action2[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1333__Fun_0(this3, ((global::haxe.lang.Function) (listener21) ), ((global::System.Action[]) (action2) )).Delegate);
			// Registers a one-shot listener on the Entered event of the state held in self; each
			// call adds a separate subscription.
			this3.Entered += action2[0];
			// Returns null; the caller gets no handle for removing the subscription early.
			return null;
		}
		
		
		public global::Evtero.Fsm.AbstractState self;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Same two steps as the rocket-to-centre closure: the glow is turned off on row 2, then all of
	/// _paramFilter's listeners are cleared.
	/// </summary>
	public class TargetListView_rocketLastToFirstAnimation_1334__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_rocketLastToFirstAnimation_1334__Fun(global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Calling this also removes any "counting" listener still attached.
		/// </summary>
		public  void Delegate() {
			this._g.getCompetitorView(2).userItem_GlowUserRoketEmpty();
			this._g._paramFilter.removeAllEventListeners();
		}
		
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "center_to_down_finish" in the step-down sequence. It gives rows 2 and 3
	/// their final places, attaches the row below and updates both messages.
	/// </summary>
	public class TargetListView_stepDownAnimation_1402__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1402__Fun(int userStatus, global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userStatus = userStatus;
			this.passingPlayerData = passingPlayerData;
			this.belowPlayer = belowPlayer;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// Row 3 takes the passing rival's new place and status.
			this._g.getCompetitorView(3).updateLeaguePosition(this.passingPlayerData.position, this.passingPlayerData.status);
			// The player moves one place below the rival who passed them, so the player's place is
			// passingPlayerData.position + 1.
			this._g.getCompetitorView(2).updateLeaguePosition((this.passingPlayerData.position + 1), this.userStatus);
			// The row below is attached only when the move-down finishes, and is disposed again
			// when the default state is entered.
			this._g._userBelow.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ));
			// Example: a rival passing to place 4 shows the message for place 4 and puts the
			// player at 5.
			this._g.showCurrentMessage(this.passingPlayerData.position);
			// The progress message uses the player's new place, one below the rival.
			this._g.updateProgressMessage((this.passingPlayerData.position + 1));
			return null;
		}
		
		
		public int userStatus;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Done wrapper for the step-down animation action; it makes one call to
	/// contentLeague_DefaultState.
	/// </summary>
	public class TargetListView_stepDownAnimation_1410__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1410__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0) {
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Runs the listener first, then removes itself from Done.
		/// </summary>
		public  void Delegate() {
			this.listener.__hx_invoke0_o();
			this1.Done -= this.action[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Cleanup for the step-down sequence, run once when the default state starts entering.
	/// </summary>
	public class TargetListView_stepDownAnimation_1411__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1411__Fun_0(global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.models.CompetitorModel belowPlayerData, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.passingPlayerData = passingPlayerData;
			this.belowPlayerData = belowPlayerData;
			this.belowPlayer = belowPlayer;
			this._g = _g;
		}
		
		
		/// <summary>
		/// Returns null, like the other listeners here.
		/// </summary>
		public override object __hx_invoke0_o() {
			// Row 1, above the player, now shows the rival who passed them.
			this._g.getCompetitorView(1).setData(this.passingPlayerData);
			// Row 3 shows the player who was below before the step.
			this._g.getCompetitorView(3).setData(this.belowPlayerData);
			// belowPlayer is removed and disposed here; it was attached by the
			// "center_to_down_finish" listener.
			this._g._userBelow.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this.belowPlayer) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			return null;
		}
		
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::lorvinor.models.CompetitorModel belowPlayerData;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Single-call Entering wrapper for the step-down cleanup.
	/// </summary>
	public class TargetListView_stepDownAnimation_1411__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1411__Fun(global::Evtero.Fsm.AbstractState this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0) {
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// The listener runs before the unsubscribe, as in the other wrappers.
		/// </summary>
		public  void Delegate() {
			this.listener1.__hx_invoke0_o();
			this2.Entering -= this.action1[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Main step of the step-down sequence. It registers the finish listener, the Done link to the
	/// default state and the Entering cleanup, then starts contentLeague_CenterToDown.
	/// </summary>
	public class TargetListView_stepDownAnimation_1401__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1401__Fun(int userStatus, global::lorvinor.models.CompetitorModel passingPlayerData, global::Evtero.Fsm.AbstractState defaultState, global::Evtero.Actions.Interval.AbstractIntervalAction centerToDown, global::lorvinor.models.CompetitorModel belowPlayerData, global::lorvinor.presenters.TargetListCompetitorView belowPlayer, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userStatus = userStatus;
			this.passingPlayerData = passingPlayerData;
			this.defaultState = defaultState;
			this.centerToDown = centerToDown;
			this.belowPlayerData = belowPlayerData;
			this.belowPlayer = belowPlayer;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			// The finish listener is added before contentLeague_CenterToDown starts the transition
			// so the "center_to_down_finish" event cannot be missed.
			this._g._paramFilter.addOnceEventListener("center_to_down_finish", new global::lorvinor.presenters.TargetListView_stepDownAnimation_1402__Fun(this.userStatus, this.passingPlayerData, this.belowPlayer, this._g));
			// The move-down action; its Done returns the view to the default state.
			global::Evtero.Actions.AbstractAction this1 = this.centerToDown;
			// A Closure by method name on the view, so Done calls contentLeague_DefaultState on
			// _g.
			global::haxe.lang.Function listener = ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((object) (this._g) ), "contentLeague_DefaultState", 358158791)) );
			global::System.Action[] action = new global::System.Action[1];
			action[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_stepDownAnimation_1410__Fun(this1, ((global::haxe.lang.Function) (listener) ), ((global::System.Action[]) (action) )).Delegate);
			// Subscribed before the transition starts, unlike the rocket-to-first path, which
			// subscribes Done after it.
			this1.Done += action[0];
			// The default state whose Entering event runs the cleanup.
			global::Evtero.Fsm.AbstractState this2 = this.defaultState;
			// Captures both rival models and the row below, so the cleanup can set rows 1 and 3
			// and dispose that row.
			global::haxe.lang.Function listener1 = ((global::haxe.lang.Function) (new global::lorvinor.presenters.TargetListView_stepDownAnimation_1411__Fun_0(this.passingPlayerData, this.belowPlayerData, this.belowPlayer, this._g)) );
			global::System.Action[] action1 = new global::System.Action[1];
			action1[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_stepDownAnimation_1411__Fun(this2, ((global::haxe.lang.Function) (listener1) ), ((global::System.Action[]) (action1) )).Delegate);
			// On entering the default state, rows 1 and 3 show the final neighbours and the
			// temporary row below is disposed.
			this2.Entering += action1[0];
			// Starts the transition only after the event listener, the Done link and the Entering
			// cleanup are all attached.
			this._g.contentLeague_CenterToDown();
		}
		
		
		public int userStatus;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::Evtero.Fsm.AbstractState defaultState;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction centerToDown;
		
		public global::lorvinor.models.CompetitorModel belowPlayerData;
		
		public global::lorvinor.presenters.TargetListCompetitorView belowPlayer;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Entered version of the single-call wrapper for the step-down path.
	/// </summary>
	public class TargetListView_stepDownAnimation_1419__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1419__Fun_0(global::Evtero.Fsm.AbstractState this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0) {
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.listener2.__hx_invoke0_o();
			this3.Entered -= this.action2[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState this3;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// One-argument Function that subscribes a given listener once to self's Entered event.
	/// </summary>
	public class TargetListView_stepDownAnimation_1419__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_stepDownAnimation_1419__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0) {
			this.self = self;
		}
		
		
		/// <summary>
		/// The argument is unpacked from whichever slot carries it; the result must be a Function.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::haxe.lang.Function listener2 = ((global::haxe.lang.Function) (((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((object) (__fn_float1) ) : __fn_dyn1)) );
			global::Evtero.Fsm.AbstractState this3 = this.self;
			global::haxe.lang.Function listener21 = listener2;
			global::System.Action[] action2 = new global::System.Action[1];
			action2[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_stepDownAnimation_1419__Fun_0(this3, ((global::haxe.lang.Function) (listener21) ), ((global::System.Action[]) (action2) )).Delegate);
			// Each call adds a separate subscription with its own slot array.
			this3.Entered += action2[0];
			return null;
		}
		
		
		public global::Evtero.Fsm.AbstractState self;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "to_last_finish". It sets the final places after the player falls to last.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1433__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1433__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.passingPlayerData = passingPlayerData;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// The rival who passes the player is shown in row 3 with its new place while the
			// player's row gets the last place.
			this._g.getCompetitorView(3).updateLeaguePosition(this.passingPlayerData.position, this.passingPlayerData.status);
			// The player's row takes userData's place and status as given; nothing is derived
			// here.
			this._g.getCompetitorView(2).updateLeaguePosition(this.userData.position, this.userData.status);
			// The current-place message names the rival's new place.
			this._g.showCurrentMessage(this.passingPlayerData.position);
			// The progress message uses the player's final place.
			this._g.updateProgressMessage(this.userData.position);
			return null;
		}
		
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Done wrapper for the fall-to-last action; it calls contentLeague_DefaultState once.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1440__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1440__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0) {
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.listener.__hx_invoke0_o();
			this1.Done -= this.action[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Cleanup for the fall-to-last sequence, run once when the default state starts entering.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1441__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1441__Fun_0(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.passingPlayerData = passingPlayerData;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// After the fall to last, the passing rival takes the centre row and the player the
			// row below it.
			this._g.getCompetitorView(2).setData(this.passingPlayerData);
			// Unlike the step-down cleanup, no row is removed here; this sequence adds no extra
			// row.
			this._g.getCompetitorView(3).setData(this.userData);
			return null;
		}
		
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Single-call Entering wrapper for the fall-to-last cleanup.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1441__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1441__Fun(global::Evtero.Fsm.AbstractState this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0) {
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.listener1.__hx_invoke0_o();
			this2.Entering -= this.action1[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Main step of the fall-to-last sequence. The order matches the step-down path: finish
	/// listener, Done link, Entering cleanup, then the transition.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1432__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1432__Fun(global::lorvinor.models.CompetitorModel userData, global::Evtero.Actions.Interval.AbstractIntervalAction toLastAnim, global::lorvinor.models.CompetitorModel passingPlayerData, global::Evtero.Fsm.AbstractState defaultState, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.toLastAnim = toLastAnim;
			this.passingPlayerData = passingPlayerData;
			this.defaultState = defaultState;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// No row data changes before the transition; the rows change only in the listeners.
		/// </summary>
		public  void Delegate() {
			// Registered first, so "to_last_finish" from the transition below is caught.
			this._g._paramFilter.addOnceEventListener("to_last_finish", new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1433__Fun(this.userData, this.passingPlayerData, this._g));
			global::Evtero.Actions.AbstractAction this1 = this.toLastAnim;
			global::haxe.lang.Function listener = ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((object) (this._g) ), "contentLeague_DefaultState", 358158791)) );
			global::System.Action[] action = new global::System.Action[1];
			action[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1440__Fun(this1, ((global::haxe.lang.Function) (listener) ), ((global::System.Action[]) (action) )).Delegate);
			// The fall action's Done returns the view to the default state, whose Entering then
			// runs the cleanup.
			this1.Done += action[0];
			// Local alias for the default state used in the Entering subscription.
			global::Evtero.Fsm.AbstractState this2 = this.defaultState;
			global::haxe.lang.Function listener1 = ((global::haxe.lang.Function) (new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1441__Fun_0(this.userData, this.passingPlayerData, this._g)) );
			global::System.Action[] action1 = new global::System.Action[1];
			action1[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1441__Fun(this2, ((global::haxe.lang.Function) (listener1) ), ((global::System.Action[]) (action1) )).Delegate);
			// The cleanup is subscribed before contentLeague_ToLast starts.
			this2.Entering += action1[0];
			// Starts the transition after every subscription is in place.
			this._g.contentLeague_ToLast();
		}
		
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction toLastAnim;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::Evtero.Fsm.AbstractState defaultState;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Entered version of the single-call wrapper for the fall-to-last path.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1448__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1448__Fun_0(global::Evtero.Fsm.AbstractState this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0) {
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.listener2.__hx_invoke0_o();
			this3.Entered -= this.action2[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState this3;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// One-argument Function that subscribes a given listener once to self's Entered event.
	/// </summary>
	public class TargetListView_downToTheLastAnimation_1448__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downToTheLastAnimation_1448__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0) {
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::haxe.lang.Function listener2 = ((global::haxe.lang.Function) (((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((object) (__fn_float1) ) : __fn_dyn1)) );
			global::Evtero.Fsm.AbstractState this3 = this.self;
			global::haxe.lang.Function listener21 = listener2;
			global::System.Action[] action2 = new global::System.Action[1];
			action2[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1448__Fun_0(this3, ((global::haxe.lang.Function) (listener21) ), ((global::System.Action[]) (action2) )).Delegate);
			this3.Entered += action2[0];
			return null;
		}
		
		
		public global::Evtero.Fsm.AbstractState self;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Once-listener for "first_to_center_finish". It sets the final places for the drop from first
	/// place.
	/// </summary>
	public class TargetListView_downFromTheFirstAnimation_1468__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downFromTheFirstAnimation_1468__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.passingPlayerData = passingPlayerData;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// Row 1 now holds the passing rival's data and row 2 the player's; both get their
			// final places here.
			this._g.getCompetitorView(1).updateLeaguePosition(this.passingPlayerData.position, this.passingPlayerData.status);
			// The player's row gets the player's own place and status, replacing the rival's place
			// set by the main step.
			this._g.getCompetitorView(2).updateLeaguePosition(this.userData.position, this.userData.status);
			// The message names the place the rival now holds.
			this._g.showCurrentMessage(this.passingPlayerData.position);
			this._g.updateProgressMessage(this.userData.position);
			return null;
		}
		
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Done wrapper for the first-to-centre action; it calls contentLeague_DefaultState once.
	/// </summary>
	public class TargetListView_downFromTheFirstAnimation_1475__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downFromTheFirstAnimation_1475__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0) {
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.listener.__hx_invoke0_o();
			this1.Done -= this.action[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Main step of the drop-from-first sequence. Unlike the other paths, it registers no
	/// default-state cleanup; it only swaps rows 1 and 2, adds the finish listener, links Done and
	/// starts the transition.
	/// </summary>
	public class TargetListView_downFromTheFirstAnimation_1461__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downFromTheFirstAnimation_1461__Fun(global::lorvinor.models.CompetitorModel userData, global::lorvinor.models.CompetitorModel passingPlayerData, global::Evtero.Actions.Interval.AbstractIntervalAction firstToCenterAnim, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.userData = userData;
			this.passingPlayerData = passingPlayerData;
			this.firstToCenterAnim = firstToCenterAnim;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			// Rows 1 and 2 swap data first, then each is given the other's place and status so the
			// labels show the old order while the animation runs, and "first_to_center_finish"
			// sets the final places.
			this._g.getCompetitorView(1).setData(this.passingPlayerData);
			this._g.getCompetitorView(2).setData(this.userData);
			this._g.getCompetitorView(1).updateLeaguePosition(this.userData.position, this.userData.status);
			this._g.getCompetitorView(2).updateLeaguePosition(this.passingPlayerData.position, this.passingPlayerData.status);
			// Added after the row swap but before the transition, so the finish event can set the
			// final places.
			this._g._paramFilter.addOnceEventListener("first_to_center_finish", new global::lorvinor.presenters.TargetListView_downFromTheFirstAnimation_1468__Fun(this.userData, this.passingPlayerData, this._g));
			global::Evtero.Actions.AbstractAction this1 = this.firstToCenterAnim;
			global::haxe.lang.Function listener = ((global::haxe.lang.Function) (new global::haxe.lang.Closure(((object) (this._g) ), "contentLeague_DefaultState", 358158791)) );
			global::System.Action[] action = new global::System.Action[1];
			action[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_downFromTheFirstAnimation_1475__Fun(this1, ((global::haxe.lang.Function) (listener) ), ((global::System.Action[]) (action) )).Delegate);
			// The return to the default state is tied to the end of the first-to-centre action.
			this1.Done += action[0];
			// Starts the transition last, after both subscriptions.
			this._g.contentLeague_FirstToCenter();
		}
		
		
		public global::lorvinor.models.CompetitorModel userData;
		
		public global::lorvinor.models.CompetitorModel passingPlayerData;
		
		public global::Evtero.Actions.Interval.AbstractIntervalAction firstToCenterAnim;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Single-call Entered wrapper for the drop-from-first path.
	/// </summary>
	public class TargetListView_downFromTheFirstAnimation_1479__Fun_0 : global::haxe.lang.Function {
		
		
		public TargetListView_downFromTheFirstAnimation_1479__Fun_0(global::Evtero.Fsm.AbstractState this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0) {
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.listener1.__hx_invoke0_o();
			this2.Entered -= this.action1[0];
		}
		
		
		public global::Evtero.Fsm.AbstractState this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// One-argument Function that subscribes a given listener once to self's Entered event.
	/// </summary>
	public class TargetListView_downFromTheFirstAnimation_1479__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_downFromTheFirstAnimation_1479__Fun(global::Evtero.Fsm.AbstractState self) : base(1, 0) {
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::haxe.lang.Function listener1 = ((global::haxe.lang.Function) (((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((object) (__fn_float1) ) : __fn_dyn1)) );
			global::Evtero.Fsm.AbstractState this2 = this.self;
			global::haxe.lang.Function listener11 = listener1;
			global::System.Action[] action1 = new global::System.Action[1];
			action1[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_downFromTheFirstAnimation_1479__Fun_0(this2, ((global::haxe.lang.Function) (listener11) ), ((global::System.Action[]) (action1) )).Delegate);
			this2.Entered += action1[0];
			return null;
		}
		
		
		public global::Evtero.Fsm.AbstractState self;
		
	}
}


namespace lorvinor.presenters {
	/// <summary>
	/// Builds and returns the dissolve action for the rows between the first and last containers.
	/// This closure returns the Parallel instead of null, so the caller can run it.
	/// </summary>
	public class TargetListView_dissolveAnimation_1488__Fun : global::haxe.lang.Function {
		
		
		public TargetListView_dissolveAnimation_1488__Fun(global::Array<object> competitors, global::lorvinor.presenters.TargetListView _g) : base(0, 0) {
			this.competitors = competitors;
			this._g = _g;
		}
		
		
		/// <summary>
		/// Example: with five containers, end is 4, so rows 1 to 3 fade using competitors[0] to
		/// [2], and the Parallel holds three actions.
		/// </summary>
		public override object __hx_invoke0_o() {
			global::Array<object> delays = new global::Array<object>(new object[]{});
			{
				// Row 0 is skipped by starting at 1.
				int index = 1;
				// Row 0 and the last container are skipped; row i shows competitors[i - 1], so
				// competitors needs at least length - 2 entries.
				int end = (this._g._userContainers.length - 1);
				while (( index < end )) {
					int i = index++;
					delays.push(this._g.getCompetitorView(i).dissolveAnimation(((global::lorvinor.models.CompetitorModel) (this.competitors[(i - 1)]) )));
				}
				
			}
			
			// All fade actions run together in a Parallel; with no rows between the ends the
			// Parallel gets an empty array.
			global::Evtero.Actions.Parallel parallel = null;
			// A typed array is needed because Parallel takes an array of AbstractAction, not a
			// Haxe Array.
			global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[delays.length];
			int next = 0;
			int count = delays.length;
			while (( next < count )) {
				int i1 = next++;
				actions[i1] = ((global::Evtero.Actions.AbstractAction) (delays[i1]) );
			}
			
			// Each element is cast to AbstractAction, so each row's dissolveAnimation result must
			// be one.
			parallel = new global::Evtero.Actions.Parallel(actions);
			// The action is returned without being started here.
			return parallel;
		}
		
		
		public global::Array<object> competitors;
		
		public global::lorvinor.presenters.TargetListView _g;
		
	}
}
