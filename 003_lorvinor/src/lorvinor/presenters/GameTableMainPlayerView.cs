/*
 * Closure objects, each holding the player view `_g` and sometimes a captured amount or node, that
 * act as callbacks and action factories for the player's bet, chip handoff, win, balance and reset
 * animations. The zero-argument ones expose `Delegate`, which is wrapped in `System.Action` for a
 * `FuncAction`; the factories instead build and return an Evtero `Sequence` or `Parallel` from
 * `__hx_invoke0_o`. They read and write shared state through `_g._model` (`betAmount` and
 * `totalChipsAmount`). Those writes happen inside animation steps, so the position of each step
 * within its `Sequence` decides when the model changes.
 */
namespace lorvinor.presenters {
	using System;
	using global::haxe.lang;
	using momo.ext.actions;
	using evtero.ext.actions;
	using Evtero;
	using Evtero.Actions;
	using Evtero.Actions.Interval;
	using Evtero.Scene.V3;
	using lorvinor.sound;
	using lorvinor.utils;
	/// <summary>
	/// Reacts to a new bet total for this seat by choosing the chip animation and sound from how
	/// `totalBet` compares with the bet already shown.
	/// </summary>
	public class GameTableDefaultPlayerView_changeBetAction_675__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_changeBetAction_675__Fun(double totalBet, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.totalBet = totalBet;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			// No chips are on the table yet. For example, going from 0 to 20 sets the value to 20,
			// shows the bet and plays the call sound.
			if (global::haxe.lang.Runtime.eq(this._g._model.betAmount, ((double) (0) ))) {
				this._g.changeBetValue(this.totalBet);
				this._g.bet_show();
				this._g._gameTableSound.playSound(this._g.getCallSoundName(), default(global::haxe.lang.Null<bool>));
			}
			 else if (( this.totalBet > this._g._model.betAmount )) {
				global::haxe.lang.Runtime.callField(this._g._onBetDisappeared, "addOnce", 99598402, new global::Array<object>(new object[]{new global::lorvinor.presenters.GameTableDefaultPlayerView_changeBetAction_682__Fun(this.totalBet, this._g)}));
				this._g.bet_disappear();
				// The sound depends on the remaining stack: a raise sound while chips remain, and
				// the all-in sound once `totalChipsAmount` is 0 or less.
				if (( this._g._model.totalChipsAmount > 0 )) {
					this._g._gameTableSound.playSound(this._g.getRaiseSoundName(), default(global::haxe.lang.Null<bool>));
				}
				 else {
					this._g._gameTableSound.playSound(this._g.getAllInSoundName(), default(global::haxe.lang.Null<bool>));
				}
				
			}
			 else if (( this.totalBet > 0 )) {
				this._g.changeBetValue(this.totalBet);
				this._g.bet_decrease();
				this._g._gameTableSound.playSound(this._g.getReturnBetSoundName(), default(global::haxe.lang.Null<bool>));
			}
			 else {
				this._g.bet_return();
				this._g._gameTableSound.playSound(this._g.getReturnBetSoundName(), default(global::haxe.lang.Null<bool>));
			}
			
			// The model is written only after the branch is chosen, so every comparison above sees
			// the old amount. The one-shot listener from the raise branch therefore runs after
			// this write.
			this._g._model.betAmount = this.totalBet;
		}
		
		
		public  double totalBet;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// First step of the chip handoff sequence: hides the bet.
	/// </summary>
	public class GameTableDefaultPlayerView_handoffChipsAnimation_713__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_handoffChipsAnimation_713__Fun(global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g.bet_hide();
		}
		
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// A stateless easing function. Each argument arrives as a float slot plus a dynamic slot; the
	/// dynamic slot is used unless it is `Runtime.undefined`. The arguments are passed to
	/// `PFMathHelper.sinusoidalInterpolation` as (start, end, t).
	/// </summary>
	public class GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0 : global::haxe.lang.Function {
		public GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0() : base(3, 0) {
		}
		
		
		public override  object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			 float a = ( ( ( __fn_dyn3 == global::haxe.lang.Runtime.undefined ) ? ( ((float) (__fn_float3) ) ) : ( ((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ) ) ) );
			 global::Evtero.Vector2D b = ( ( ( __fn_dyn2 == global::haxe.lang.Runtime.undefined ) ? ( ((global::Evtero.Vector2D) (((object) (__fn_float2) )) ) ) : ( ((global::Evtero.Vector2D) (__fn_dyn2) ) ) ) );
			 global::Evtero.Vector2D c = ( ( ( __fn_dyn1 == global::haxe.lang.Runtime.undefined ) ? ( ((global::Evtero.Vector2D) (((object) (__fn_float1) )) ) ) : ( ((global::Evtero.Vector2D) (__fn_dyn1) ) ) ) );
			return global::lorvinor.utils.PFMathHelper.sinusoidalInterpolation(c, b, a);
		}
		
		
		/// <summary>
		/// A shared instance, created lazily by the handoff factory the first time it is needed and
		/// reused afterwards.
		/// </summary>
		public static  GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0 __hx_current;
		
	}
	
	
	/// <summary>
	/// Adapts a `haxe.lang.Function` taking three arguments to the typed `Func&lt;Vector2D,
	/// Vector2D, float, Vector2D&gt;` that `WithInterpolateFunction` expects.
	/// </summary>
	public class GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun(global::haxe.lang.Function funcWrapper) : base(3, 0) {
			this.funcWrapper = funcWrapper;
		}
		
		
		
		public override  object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			 float a = ( ( ( __fn_dyn3 == global::haxe.lang.Runtime.undefined ) ? ( ((float) (__fn_float3) ) ) : ( ((float) (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) ) ) ) );
			 global::Evtero.Vector2D b = ( ( ( __fn_dyn2 == global::haxe.lang.Runtime.undefined ) ? ( ((global::Evtero.Vector2D) (((object) (__fn_float2) )) ) ) : ( ((global::Evtero.Vector2D) (__fn_dyn2) ) ) ) );
			 global::Evtero.Vector2D c = ( ( ( __fn_dyn1 == global::haxe.lang.Runtime.undefined ) ? ( ((global::Evtero.Vector2D) (((object) (__fn_float1) )) ) ) : ( ((global::Evtero.Vector2D) (__fn_dyn1) ) ) ) );
			return this.Delegate(c, b, ((float) (a) ));
		}
		
		
		public  Evtero.Vector2D Delegate(Evtero.Vector2D param1, Evtero.Vector2D param2, float param3) {
			// The vectors travel in the dynamic slots with 0.0 as a filler float. `param3` goes in
			// the float slot with an undefined dynamic slot, so the callee reads it as a float.
			return ((global::Evtero.Vector2D) (((global::Evtero.Vector2D) (this.funcWrapper.__hx_invoke3_o(0.0, ((object) (param1) ), 0.0, ((object) (param2) ), param3, global::haxe.lang.Runtime.undefined) )) ) );
		}
		
		
		public  global::haxe.lang.Function funcWrapper;
		
	}
	
	
	/// <summary>
	/// Last step of the handoff: clears the bet, zeroes `betAmount` and moves the chips node back
	/// to where it started, so the next bet appears in its usual spot.
	/// </summary>
	public class GameTableDefaultPlayerView_handoffChipsAnimation_720__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_handoffChipsAnimation_720__Fun(global::Evtero.Vector2D startPosition, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.startPosition = startPosition;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g.bet_empty();
			this._g._model.betAmount = 0;
			global::Evtero.Models.TransformModel model = this._g._chips.TransformModel;
			model.Position = this.startPosition;
		}
		
		
		public  global::Evtero.Vector2D startPosition;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Builds the animation that moves this seat's bet chips to `winningPot`. When `betAmount` is
	/// not positive it returns an `EmptyAction` instead.
	/// </summary>
	public class GameTableDefaultPlayerView_handoffChipsAnimation_710__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_handoffChipsAnimation_710__Fun(Evtero.Scene.V3.AbstractNode winningPot, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.winningPot = winningPot;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			if (( this._g._model.betAmount > 0 )) {
				 global::Evtero.Vector2D startPosition;
				startPosition = default(global::Evtero.Vector2D);
				global::Evtero.Models.TransformModel model = this._g._chips.TransformModel;
				// The position is captured before the move, because `MoveToObject` relocates the
				// chips node and the final step has to restore it.
				startPosition = model.Position;
				global::Evtero.Actions.FuncAction action = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_713__Fun(this._g).Delegate), true);
				global::Evtero.Actions.Interval.InterpolateIntervalAction<Evtero.Vector2D> moveToTransparency = default(global::Evtero.Actions.Interval.InterpolateIntervalAction<Evtero.Vector2D>);
				global::evtero.ext.actions.MoveToObject tmp = new global::evtero.ext.actions.MoveToObject(this._g._chips, this.winningPot);
				global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0 tmp1;
				// Reuses the cached easing instance instead of allocating one on every handoff.
				if ((global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0.__hx_current != null)) {
					tmp1 = global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0.__hx_current;
				}
				 else {
					global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0.__hx_current = new global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0();
					tmp1 = global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun_0.__hx_current;
				}
				
				global::haxe.lang.Function tmp2 = tmp1;
				// The move toward the pot uses sinusoidal easing and lasts 500 ms.
				moveToTransparency = tmp.WithInterpolateFunction(new global::System.Func<Evtero.Vector2D, Evtero.Vector2D, float, Evtero.Vector2D>(new global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_717__Fun(tmp2).Delegate));
				((global::Evtero.Actions.Interval.InterpolateIntervalAction<Evtero.Vector2D>) (moveToTransparency) ).DurationInMilliseconds = 500;
				global::Evtero.Actions.FuncAction backToOldPosition = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_720__Fun(startPosition, this._g).Delegate), true);
				// Runs in this order: hide the bet, move the chips to the pot, then reset the
				// model and position.
				return new global::Evtero.Actions.Sequence(((global::Evtero.Actions.AbstractAction[]) (new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (action) ), ((global::Evtero.Actions.AbstractAction) (moveToTransparency) ), ((global::Evtero.Actions.AbstractAction) (backToOldPosition) )}) ));
			}
			
			return new global::momo.ext.actions.EmptyAction();
		}
		
		
		public  global::Evtero.Scene.V3.AbstractNode winningPot;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Plays the showdown win sound for this seat.
	/// </summary>
	public class GameTableDefaultPlayerView_winAnimation_738__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_winAnimation_738__Fun(global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g._gameTableSound.playSound(this._g.getWinSoundName(), default(global::haxe.lang.Null<bool>));
		}
		
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Adds the win to the balance, for example 100 + 40 = 140, through `forceUpdateTotalChips`.
	/// </summary>
	public class GameTableDefaultPlayerView_winAnimation_743__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_winAnimation_743__Fun(double winAmount, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.winAmount = winAmount;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g.forceUpdateTotalChips(( this._g._model.totalChipsAmount + this.winAmount ));
		}
		
		
		public  double winAmount;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Builds the showdown win animation. It returns a fresh action on every call.
	/// </summary>
	public class GameTableDefaultPlayerView_winAnimation_735__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_winAnimation_735__Fun(double winAmount, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.winAmount = winAmount;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			// The amount is set before `winAnimation()` is built, so the win chips display this
			// value.
			this._g._winChips.setWinAmount(this.winAmount);
			global::Evtero.Actions.FuncAction plySound = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_winAnimation_738__Fun(this._g).Delegate), true);
			// The sound, the WIN state animation and the chip animation run in parallel. The
			// balance is updated only after all three have finished.
			return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Parallel(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (plySound) ), this._g.playerStateAnimation(global::lorvinor.presenters.PlayerViewState.WIN), this._g._winChips.winAnimation()})) ), ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_winAnimation_743__Fun(this.winAmount, this._g).Delegate), true)) )});
		}
		
		
		public  double winAmount;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Plays the simple-win sound for this seat.
	/// </summary>
	public class GameTableDefaultPlayerView_simpleWinAnimation_756__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_simpleWinAnimation_756__Fun(global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g._gameTableSound.playSound(this._g.getSimpleWinSoundName(), default(global::haxe.lang.Null<bool>));
		}
		
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Adds the simple win to the balance through `forceUpdateTotalChips`.
	/// </summary>
	public class GameTableDefaultPlayerView_simpleWinAnimation_761__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_simpleWinAnimation_761__Fun(double winAmount, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.winAmount = winAmount;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g.forceUpdateTotalChips(( this._g._model.totalChipsAmount + this.winAmount ));
		}
		
		
		public  double winAmount;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Same shape as the showdown win factory, but it uses the `WIN_SMALL` state and the simple-win
	/// sound.
	/// </summary>
	public class GameTableDefaultPlayerView_simpleWinAnimation_753__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_simpleWinAnimation_753__Fun(double winAmount, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.winAmount = winAmount;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this._g._winChips.setWinAmount(this.winAmount);
			global::Evtero.Actions.FuncAction plySound = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_simpleWinAnimation_756__Fun(this._g).Delegate), true);
			return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Parallel(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (plySound) ), this._g.playerStateAnimation(global::lorvinor.presenters.PlayerViewState.WIN_SMALL), this._g._winChips.winAnimation()})) ), ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_simpleWinAnimation_761__Fun(this.winAmount, this._g).Delegate), true)) )});
		}
		
		
		public  double winAmount;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Removes `decreaseBy` from the stack, for example 500 − 100 = 400, and then hides the
	/// balance.
	/// </summary>
	public class GameTableDefaultPlayerView_changeTotalChipsAction_771__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_changeTotalChipsAction_771__Fun(double decreaseBy, global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this.decreaseBy = decreaseBy;
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			this._g._model.totalChipsAmount -= this.decreaseBy;
			this._g.balance_hide();
		}
		
		
		public  double decreaseBy;
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Final step of the reset animation: logs the reset, then calls `resetState`.
	/// </summary>
	public class GameTableDefaultPlayerView_resetStateAnimation_782__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_resetStateAnimation_782__Fun(global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public  void Delegate() {
			object ex = null;
			// `ex` is always null here, so the message never gets an exception suffix.
			string msg = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", ((string) ("TalleNo") )), "] "), ((string) ("PLAYER: RESET STATE") )), ( (( ex == null )) ? (((string) ("") )) : (global::haxe.lang.Runtime.concat("\nException: ", ((string) (global::Std.@string(ex)) ))) ));
			global::lorvinor.log.PFLog.LOGS.push(msg);
			// Keeps the shared log buffer at no more than 150 entries by dropping the oldest one.
			if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			
			this._g.resetState();
		}
		
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
	
	
	/// <summary>
	/// Builds the reset animation: the transition animation for the current `_playerState`,
	/// followed by the logged state reset.
	/// </summary>
	public class GameTableDefaultPlayerView_resetStateAnimation_780__Fun : global::haxe.lang.Function {
		public    GameTableDefaultPlayerView_resetStateAnimation_780__Fun(global::lorvinor.presenters.GameTableDefaultPlayerView _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		
		public override object __hx_invoke0_o() {
			global::Evtero.Actions.AbstractAction hide = this._g.playerTransitionAnimation(this._g._playerState);
			return new global::Evtero.Actions.Sequence(((global::Evtero.Actions.AbstractAction[]) (new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (hide) ), ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.GameTableDefaultPlayerView_resetStateAnimation_782__Fun(this._g).Delegate), true)) )}) ));
		}
		
		
		public  global::lorvinor.presenters.GameTableDefaultPlayerView _g;
		
	}
}
