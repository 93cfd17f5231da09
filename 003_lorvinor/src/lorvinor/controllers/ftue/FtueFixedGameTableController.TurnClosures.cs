/*
 * Builds the action sequences that play the river of a fixed tutorial hand, plus the pieces for a
 * bot turn, a user turn, the turn-start animation and the action buttons. Each class is a function
 * object that holds the controller in `_g` and any values it captured; the river builder queues
 * most steps as builders that read state only when they are invoked, not when they are queued.
 * Single-element double arrays (`betAmount`, `totalPoints`) act as shared boxes: the user-turn
 * click handler writes the bet, and later builders read it to drive the second bot action, grow
 * the pot, compute points and save progress. If the user has no chips left at the river, the hand
 * goes straight to showdown; otherwise a bot action, the user's bet, a matching bot action and the
 * showdown play in that order.
 */
using System;
using System.Collections.Generic;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero;
using momo.ext.actions;
using momo.signals;
using lorvinor.data.dto;
using lorvinor.presenters;
using lorvinor.utils;

namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Resets the seat-2 player view to REGULAR; it is the first step of the reset sequence that
	/// the all-in river path builds.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_719__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_719__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		/// <summary>
		/// Runs the side effect and returns null, because callers of this function only use the
		/// side effect.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g._gameScene.updatePlayerViewState(2, lorvinor.presenters.PlayerViewState.REGULAR);
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder that returns a two-step sequence: reset the seat-2 view, then the scene's
	/// table-reset animation.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_717__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_717__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			 Array<object>  actions = new Array<object>(); actions.push(new Evtero.Actions.FuncAction(new System.Action((new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_719__Fun(_g).Delegate)), true));;
			// `resetTableStateAnimation` is called only when this builder is invoked, not when the
			// river sequence is assembled.
			actions.push(this._g._gameScene.resetTableStateAnimation());;
			Evtero.Actions.Sequence sequence = null;
			 Evtero.Actions.AbstractAction[]  actionArray;
			 int index = 0;
			 // `Sequence` takes a typed array, so the dynamic list is copied element by element;
			 // an element that is not an `AbstractAction` throws `InvalidCastException` at the
			 // cast.
			 int count = actions.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			sequence = new Evtero.Actions.Sequence(actionArray);
			return sequence;
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Final step of the all-in river path: opens the outro.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_725__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_725__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g.showOutro();
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Runs after the user's river bet has been animated: it stores the amount and detaches both
	/// listeners that the user-turn builder attached before showing the raise bar.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_749__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_749__Fun(double[] betAmount, double amount, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.betAmount = betAmount;
			this.amount = amount;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			// `amount` was read from this same box when the finalizer was built, so later readers
			// of `betAmount[0]` still see the bet.
			this.betAmount[0] = this.amount;
			 momo.signals.SignalBase0 raiseBarShowed = this._g._gameScene.raiseBarShowed;
			// Removal matches on the same target and method name used when the listener was added.
			raiseBarShowed.remove(new haxe.lang.Closure(this._g, "onRiverRaiseBarAppear", 1438841993));
			 // Detaching `onRaiseBarFtueEnded` too keeps the pair symmetric with the attach step,
			 // so neither handler is left on the signals after the river prompt ends.
			 momo.signals.SignalBase0 ftueHandEnded = this._g._raiseBarExtension.ftueHandEnded;
			ftueHandEnded.remove(new haxe.lang.Closure(this._g, "onRaiseBarFtueEnded", 2141382550));
		}
		
		
		public    double[] betAmount;
		
		public    double amount;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Post-bet builder passed to `proceedUserAction`; it turns the bet amount into a `FuncAction`
	/// that runs the finalizer above.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_748__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_748__Fun(double[] betAmount, FtueFixedGameTableController _g) : base(1, 0)
		{
			this.betAmount = betAmount;
			this._g = _g;
		}
		
		
		/// <summary>
		/// The argument arrives either as a raw double or as a boxed value; an undefined boxed
		/// value means the double is the real argument. For example, a call with (600, undefined)
		/// gives `amount` = 600.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			 double amount = ((double) (( ((__fn_dyn1 == haxe.lang.Runtime.undefined)) ? (((double) (__fn_float1) )) : (((double) (haxe.lang.Runtime.toDouble(__fn_dyn1)) )) )) );
			return new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_749__Fun(this.betAmount, amount, this._g).Delegate), true);
		}
		
		
		public    double[] betAmount;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the user's river turn: it attaches the two tutorial listeners, computes the
	/// raise steps, and returns the user-action sequence.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_736__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_736__Fun(double[] betAmount, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.betAmount = betAmount;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			 // The `Closure` is keyed by the controller, the method name and an id, and the
			 // removal in the finalizer builds an identical one.
			 momo.signals.SignalBase0 raiseBarShowed = this._g._gameScene.raiseBarShowed;
			 haxe.lang.Function onRiverRaiseBarAppear = new haxe.lang.Closure(this._g, "onRiverRaiseBarAppear", 1438841993);
			// Inline add: with no slot list and no single slot, the listener becomes the single
			// slot. With a single slot already present, that slot is promoted into a new list, and
			// the check below then appends the new listener. So one listener needs no list, and
			// two or more always live in `_slots`.
			if (raiseBarShowed._slots == null)
			{
				if (raiseBarShowed._singleSlot == null)
				{
					raiseBarShowed._singleSlot = new momo.signals.SignalSlot<object>(onRiverRaiseBarAppear, false);
				}
				else
				{
					raiseBarShowed._slots = new Array<object>(new object[]{raiseBarShowed._singleSlot});
					raiseBarShowed._singleSlot = null;
				}
				
			}
			
			if (raiseBarShowed._slots != null)
			{
				raiseBarShowed._slots.push(new momo.signals.SignalSlot<object>(onRiverRaiseBarAppear, false));
			}
			
			 // Same inline add as above, for the signal on `_raiseBarExtension`.
			 momo.signals.SignalBase0 ftueHandEnded = this._g._raiseBarExtension.ftueHandEnded;
			 haxe.lang.Function onRaiseBarFtueEnded = new haxe.lang.Closure(this._g, "onRaiseBarFtueEnded", 2141382550);
			if (ftueHandEnded._slots == null)
			{
				if (ftueHandEnded._singleSlot == null)
				{
					ftueHandEnded._singleSlot = new momo.signals.SignalSlot<object>(onRaiseBarFtueEnded, false);
				}
				else
				{
					ftueHandEnded._slots = new Array<object>(new object[]{ftueHandEnded._singleSlot});
					ftueHandEnded._singleSlot = null;
				}
				
			}
			
			if (ftueHandEnded._slots != null)
			{
				ftueHandEnded._slots.push(new momo.signals.SignalSlot<object>(onRaiseBarFtueEnded, false));
			}
			
			 // Raise steps run from 200 in steps of 200 while below the user's stack, and the
			 // stack itself is always appended as the last step. For example, a stack of 900 gives
			 // 200, 400, 600, 800, 900. A stack of 200 or 150 skips the loop and gives a single
			 // step equal to the stack.
			 var amount = ((double) (200) );
			 var rest = ((double) (200) );
			 Array<double> steps = new Array<double>();
			while (rest < this._g._userAmount)
			{
				steps.push(rest);
				rest += amount;
			}
			
			steps.push(this._g._userAmount);
			// A single step picks action id 5 and several steps pick 9. The post-bet builder
			// captures the same `betAmount` box that the later river builders read.
			return this._g.proceedUserAction(((steps.length == 1) ? 5 : 9), steps, 200.0, this._g._userAmount, 30000, new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_748__Fun(this.betAmount, this._g));
		}
		
		
		public    double[] betAmount;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the second bot action. It differs from the earlier bot call by its third
	/// argument and by its amount, which is the user's bet read from the box when the builder runs.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_757__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_757__Fun(double[] betAmount, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.betAmount = betAmount;
			this._g = _g;
		}
		
		
		/// <summary>
		/// `betAmount[0]` must already hold the user's bet here, so this builder has to stay after
		/// the user-turn step in the river sequence.
		/// </summary>
		public override object __hx_invoke0_o()
		{
			return this._g.makeBotAction(3, this._g.ftueData.tBot2RiverCallTime, 2, this.betAmount[0], 3.0);
		}
		
		
		public    double[] betAmount;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder that adds the user's bet and the matching bot amount to the pot, derives the points
	/// total, and returns the pot animation.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_760__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_760__Fun(double[] totalPoints, double[] betAmount, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.totalPoints = totalPoints;
			this.betAmount = betAmount;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// Worked example: pot 1000 and bet 600 give pot 2200. With a starting balance of 2000
			// and a stack of 1400 after the bet, points = 2200 − (2000 − 1400) = 1600, which is
			// the pot minus everything the user put in.
			this._g._totalPot = (this._g._totalPot + (2.0 * this.betAmount[0]));
			this.totalPoints[0] = (this._g._totalPot - (this._g.ftueData.userStartingBalance - this._g._userAmount));
			return this._g._gameScene.updateWinningPotAnimation(this._g._totalPot);
		}
		
		
		public    double[] totalPoints;
		
		public    double[] betAmount;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the showdown after betting. It fills the same DTO fields as the all-in path but
	/// skips the river reveal, which already played at the start of this branch.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_766__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_766__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[2]) ).Cards = this._g.ftueData.tBot2Hand;
			((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).TotalWin = this._g._totalPot;
			((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).Score = 22.0;
			((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).InitialStack = this._g.ftueData.userStartingBalance;
			((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).Stack = this._g._totalPot;
			 // The DTO fields set above must be written before this call. The player list is
			 // copied, but the copy holds the same DTO objects, so the scene sees the updated
			 // cards and stack.
			 Evtero.Actions.AbstractAction showCards = this._g._gameScene.showPlayersCardsAnimation(this._g._players.copy());
			 Evtero.Actions.AbstractAction showHandName = this._g._gameScene.highlightCommunityCardsAction(lorvinor.utils.GameUtils.handNameFromScore(this._g.ftueData.riverHandScores), this._g.ftueData.highlightIndeces);
			 // Only the seat-0 DTO is passed as a winner, with the whole pot as the amount.
			 Evtero.Actions.AbstractAction showAnim = this._g._gameScene.winAnimation(new Array<object>(new object[]{((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) )}), this._g._totalPot);
			 Array<object> actions = new Array<object>(new object[]{showCards, showHandName, showAnim});
			Evtero.Actions.Sequence sequence = null;
			 Evtero.Actions.AbstractAction[] actionArray;
			 int index = 0;
			 int count = actions.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			sequence = new Evtero.Actions.Sequence(actionArray);
			return sequence;
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder that shows the points total. `totalPoints[0]` is written by the pot builder, which
	/// must run earlier in the sequence.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_780__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_780__Fun(double[] totalPoints, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.totalPoints = totalPoints;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			return this._g._targetListController.showWinningPoints(this.totalPoints[0]);
		}
		
		
		public    double[] totalPoints;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the target-list advance animation, driven by the same points total as the step
	/// before it.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_783__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_783__Fun(double[] totalPoints, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.totalPoints = totalPoints;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			return this._g._targetListController.upToTheFirstAnimation(this.totalPoints[0]);
		}
		
		
		public    double[] totalPoints;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Saves progress with the bet added to the user's earlier raise, as returned by
	/// `getUserTurnRaise`, once the win animations have been queued.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_786__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_786__Fun(double[] betAmount, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.betAmount = betAmount;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			// Example: an earlier raise of 200 plus a river bet of 600 saves 800 alongside the
			// fixed 50.0.
			this._g.saveProgressWithBet(50.0, (this._g.getUserTurnRaise() + this.betAmount[0]));
		}
		
		
		public    double[] betAmount;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	public class FtueFixedGameTableController_proceedRiver_791__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_791__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g._gameScene.updatePlayerViewState(2, lorvinor.presenters.PlayerViewState.REGULAR);
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the post-hand reset in the betting path: the seat-2 view goes back to REGULAR,
	/// then the table-reset animation plays, which is built only when this builder runs.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_789__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_789__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			 Array<object> showSequence = new Array<object>();;
			showSequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_791__Fun(this._g).Delegate), true));;
			showSequence.push(this._g._gameScene.resetTableStateAnimation());;
			Evtero.Actions.Sequence sequence = null;
			 Evtero.Actions.AbstractAction[] actionArray;
			 int index = 0;
			 int count = showSequence.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (showSequence[i]) );
			}
			
			sequence = new Evtero.Actions.Sequence(actionArray);
			return sequence;
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Last step of the betting path: opens the outro.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_797__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_797__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g.showOutro();
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the whole river. The branch is chosen by the user's remaining stack at the
	/// moment the builder runs, so all earlier bets must already be deducted from `_userAmount`.
	/// </summary>
	public class FtueFixedGameTableController_proceedRiver_686__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedRiver_686__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			 Array<object> riverSequence = new Array<object>();;
			// Shared box for the points total. The all-in path fills it immediately, and the
			// betting path fills it later in the pot builder.
			double[] totalPoints = new double[1];
			// An empty stack means the user is all-in: there is nothing left to bet, so the river
			// is revealed as part of the showdown.
			if (this._g._userAmount == 0.0)
			{
				// Here `_userAmount` is 0, so points = pot − starting balance. For example, pot
				// 5000 and starting balance 2000 give 3000.
				totalPoints[0] = (this._g._totalPot - (this._g.ftueData.userStartingBalance - this._g._userAmount));
				((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[2]) ).Cards = this._g.ftueData.tBot2Hand;
				((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).TotalWin = this._g._totalPot;
				((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).Score = 22.0;
				((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).InitialStack = this._g.ftueData.userStartingBalance;
				((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) ).Stack = this._g._totalPot;
				 Evtero.Actions.AbstractAction showCards = this._g._gameScene.showPlayersCardsAnimation(this._g._players.copy());
				 // The all-in path uses the dramatic reveal for the river cards, in contrast to
				 // the plain reveal the betting path uses.
				 Evtero.Actions.AbstractAction showRiver = this._g._gameScene.showCommunityCardsDramaticAnimation(this._g.ftueData.riverCards);
				 Evtero.Actions.AbstractAction showHandName = this._g._gameScene.highlightCommunityCardsAction(lorvinor.utils.GameUtils.handNameFromScore(this._g.ftueData.riverHandScores), this._g.ftueData.highlightIndeces);
				 Evtero.Actions.AbstractAction showAnim = this._g._gameScene.winAnimation(new Array<object>(new object[]{((lorvinor.data.dto.PlayerInTableDTO) (this._g._players[0]) )}), this._g._totalPot);
				 Evtero.Actions.FuncAction toNextHand = new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_703__Fun(this._g).Delegate), true);
				 Evtero.Actions.Sequence showdownSequence;
				 Array<object> showdownActions = new Array<object>(new object[]{showCards, showRiver, showHandName, showAnim});
				Evtero.Actions.Sequence showdown = null;
				 Evtero.Actions.AbstractAction[] showdownArray;
				 int showdownIndex = 0;
				 int showdownCount = showdownActions.length;
				 showdownArray = new Evtero.Actions.AbstractAction[showdownCount];
				while (showdownIndex < showdownCount)
				{
					 int j = showdownIndex++;
					showdownArray[j] = ((Evtero.Actions.AbstractAction) (showdownActions[j]) );
				}
				
				showdown = new Evtero.Actions.Sequence(showdownArray);
				showdownSequence = showdown;
				// The showdown plays as one nested sequence, followed by the points, reset and
				// outro steps that run in order after it.
				riverSequence.push(showdownSequence);;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_708__Fun(totalPoints, this._g)));
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_711__Fun(totalPoints, this._g)));
				riverSequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_714__Fun(this._g).Delegate), false));
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_717__Fun(this._g)));
				riverSequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_725__Fun(this._g).Delegate), true));
			}
			else
			{
				 // The betting path reveals the river cards first, before any bot or user action.
				 Evtero.Actions.AbstractAction showCards1 = this._g._gameScene.showCommunityCardsAnimation(this._g.ftueData.riverCards);
				riverSequence.push(showCards1);;
				// `updateHandInfo` runs immediately while the sequence is being built, so the hand
				// info changes before the river reveal animation plays.
				this._g.updateHandInfo(this._g.ftueData.riverHandStrength, this._g.ftueData.riverHandScores);
				// Box for the user's river bet, shared by the user-turn, second bot, pot, and save
				// builders queued below.
				double[] betAmount = new double[1];
				// This bot action passes an amount of 0.0; the second bot action later passes the
				// user's bet instead.
				riverSequence.push(this._g.makeBotAction(3, this._g.ftueData.tBot2RiverCheckTime, 1, 0.0, 3.0));;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_736__Fun(betAmount, this._g)));;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_757__Fun(betAmount, this._g)));;
				// The pot builder must stay after both the user turn and the second bot action,
				// and before the showdown and points steps, because those steps read the boxes it
				// fills.
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_760__Fun(totalPoints, betAmount, this._g)));;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_766__Fun(this._g)));;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_780__Fun(totalPoints, this._g)));;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_783__Fun(totalPoints, this._g)));;
				riverSequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_786__Fun(betAmount, this._g).Delegate), false));;
				riverSequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_789__Fun(this._g)));;
				riverSequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_797__Fun(this._g).Delegate), true));
			}
			
			Evtero.Actions.Sequence sequence = null;
			 Evtero.Actions.AbstractAction[] actionArray;
			 int index = 0;
			 int count = riverSequence.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (riverSequence[i]) );
			}
			
			sequence = new Evtero.Actions.Sequence(actionArray);
			return sequence;
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Final step of a bot turn: stops the progress indicators, including the one the turn-start
	/// animation showed.
	/// </summary>
	public class FtueFixedGameTableController_makeBotAction_814__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_makeBotAction_814__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g._gameScene.stopAllProgressIndicators();
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for a scripted bot turn: turn-start animation, a pause of `thinkTime`, the
	/// poker-action animation, and then indicator cleanup.
	/// </summary>
	public class FtueFixedGameTableController_makeBotAction_809__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_makeBotAction_809__Fun(int thinkTime, int tablePosition, double playerId, double amout, int actionId, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.thinkTime = thinkTime;
			this.tablePosition = tablePosition;
			this.playerId = playerId;
			this.amout = amout;
			this.actionId = actionId;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			 Array<object> actionSequence = new Array<object>();;
			actionSequence.push(this._g.startPlayerTurnAnimation(this.tablePosition));;
			// The empty interval is the visible thinking pause before the bot's action is shown.
			actionSequence.push(new Evtero.Actions.Interval.EmptyIntervalAction(this.thinkTime));;
			// The argument order passed to `createSinglePokerAction` is action id, amount, then
			// player id; the user-turn animation follows the same order.
			actionSequence.push(this._g.pokerActionAnimation(this._g.createSinglePokerAction(this.actionId, this.amout, this.playerId), false));;
			actionSequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_makeBotAction_814__Fun(this._g).Delegate), true));
			Evtero.Actions.Sequence sequence = null;
			 Evtero.Actions.AbstractAction[] actionArray;
			 int index = 0;
			 int count = actionSequence.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (actionSequence[i]) );
			}
			
			sequence = new Evtero.Actions.Sequence(actionArray);
			return sequence;
		}
		
		
		public    int thinkTime;
		
		public    int tablePosition;
		
		public    double playerId;
		
		public    double amout;
		
		public    int actionId;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Click handler added as the first slot of the scene's action-button signal. Its body is
	/// identical to the handler added when slots already exist.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_828__Fun_0 : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_828__Fun_0(double[] betAmount, momo.signals.SignalBase0 actionButtonClicked, FtueFixedGameTableController _g) : base(2, 0)
		{
			this.betAmount = betAmount;
			this.actionButtonClicked = actionButtonClicked;
			this._g = _g;
		}
		
		
		public override object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2)
		{
			 // Each argument may arrive raw or boxed; an undefined boxed value means the raw
			 // double is used.
			 double raiseTo = ((double) (( ((__fn_dyn2 == haxe.lang.Runtime.undefined)) ? (((double) (__fn_float2) )) : (((double) (haxe.lang.Runtime.toDouble(__fn_dyn2)) )) )) );
			 int actionId = ((int) (( ((__fn_dyn1 == haxe.lang.Runtime.undefined)) ? (((int) (__fn_float1) )) : (((int) (haxe.lang.Runtime.toInt(__fn_dyn1)) )) )) );
			// Emits the per-turn signal that the user-turn sequence's wait step listens to, then
			// records the bet.
			this.actionButtonClicked.emit();
			// Deducts the chosen amount from the stack. For example, a stack of 900 and `raiseTo`
			// of 900 leave 0.
			this._g._userAmount -= raiseTo;
			this.betAmount[0] = raiseTo;
			return null;
		}
		
		
		public    double[] betAmount;
		
		public    momo.signals.SignalBase0 actionButtonClicked;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Click handler appended when the action-button signal already has one or more slots; it
	/// behaves the same as the single-slot handler.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_828__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_828__Fun(double[] betAmount, momo.signals.SignalBase0 actionButtonClicked, FtueFixedGameTableController _g) : base(2, 0)
		{
			this.betAmount = betAmount;
			this.actionButtonClicked = actionButtonClicked;
			this._g = _g;
		}
		
		
		public override object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2)
		{
			 double raiseTo = ((double) (( ((__fn_dyn2 == haxe.lang.Runtime.undefined)) ? (((double) (__fn_float2) )) : (((double) (haxe.lang.Runtime.toDouble(__fn_dyn2)) )) )) );
			 int actionId = ((int) (( ((__fn_dyn1 == haxe.lang.Runtime.undefined)) ? (((int) (__fn_float1) )) : (((int) (haxe.lang.Runtime.toInt(__fn_dyn1)) )) )) );
			this.actionButtonClicked.emit();
			this._g._userAmount -= raiseTo;
			this.betAmount[0] = raiseTo;
			return null;
		}
		
		
		public    double[] betAmount;
		
		public    momo.signals.SignalBase0 actionButtonClicked;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// First step of a user turn: it attaches a click handler to the scene's action-button signal,
	/// which fills the turn's bet box and emits the turn's private signal.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_827__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_827__Fun(double[] betAmount, momo.signals.SignalBase0 actionButtonClicked, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.betAmount = betAmount;
			this.actionButtonClicked = actionButtonClicked;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			 momo.signals.SignalBase2<int, double> actionBtnClicked = this._g._gameScene.actionBtnClicked;
			// Same inline add as elsewhere in this file. With no existing slot, the handler
			// becomes the single slot; otherwise the existing slot is promoted into a list and the
			// handler is appended.
			if (actionBtnClicked._slots == null)
			{
				if (actionBtnClicked._singleSlot == null)
				{
					actionBtnClicked._singleSlot = new momo.signals.SignalSlot<object>(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_828__Fun_0(this.betAmount, this.actionButtonClicked, this._g), true);
				}
				else
				{
					actionBtnClicked._slots = new Array<object>(new object[]{actionBtnClicked._singleSlot});
					actionBtnClicked._singleSlot = null;
				}
				
			}
			
			if (actionBtnClicked._slots != null)
			{
				actionBtnClicked._slots.push(new momo.signals.SignalSlot<object>(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_828__Fun(this.betAmount, this.actionButtonClicked, this._g), true));
			}
			
		}
		
		
		public    double[] betAmount;
		
		public    momo.signals.SignalBase0 actionButtonClicked;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Runs once the user has clicked: it hides the buttons, stops the indicators, clears the
	/// button action player, and hides the hand shown by `showHandForButton`.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_839__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_839__Fun(FtueFixedGameTableController _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g._gameScene.hideActionButtons();
			this._g._gameScene.stopAllProgressIndicators();
			this._g._actionButtonActionPlayer.clear();
			this._g.hideHandForButton();
		}
		
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the user's own poker-action animation. It reads the bet from the box only when
	/// invoked, after the click handler has written it.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_845__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_845__Fun(double[] betAmount, int actionId, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.betAmount = betAmount;
			this.actionId = actionId;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// The player id is 0.0, the value used for the user's seat in this flow.
			return this._g.pokerActionAnimation(this._g.createSinglePokerAction(this.actionId, this.betAmount[0], 0.0), false);
		}
		
		
		public    double[] betAmount;
		
		public    int actionId;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Runs the caller's post-bet builder with the recorded bet and returns its result as the next
	/// action.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_849__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_849__Fun(haxe.lang.Function postBetActionBuilder, double[] betAmount) : base(0, 0)
		{
			this.postBetActionBuilder = postBetActionBuilder;
			this.betAmount = betAmount;
		}
		
		
		public override object __hx_invoke0_o()
		{
			// The boxed argument is passed as undefined, so the builder takes the raw double as
			// its amount.
			return ((Evtero.Actions.AbstractAction) (this.postBetActionBuilder.__hx_invoke1_o(this.betAmount[0], haxe.lang.Runtime.undefined)) );
		}
		
		
		public    haxe.lang.Function postBetActionBuilder;
		
		public    double[] betAmount;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for one user turn. It creates a fresh bet box and a fresh click signal per turn, so
	/// handlers from different turns never share state.
	/// </summary>
	public class FtueFixedGameTableController_proceedUserAction_823__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_proceedUserAction_823__Fun(int showHandOfGodDelay, Array<double> raiseAmounts, haxe.lang.Function postBetActionBuilder, double maxRaiseAmount, double callAmount, int actionId, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.showHandOfGodDelay = showHandOfGodDelay;
			this.raiseAmounts = raiseAmounts;
			this.postBetActionBuilder = postBetActionBuilder;
			this.maxRaiseAmount = maxRaiseAmount;
			this.callAmount = callAmount;
			this.actionId = actionId;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			double[] betAmount = new double[1];
			 Array<object> sequence = new Array<object>();;
			 // This signal is local to the turn; only the click handlers created for this turn
			 // emit it.
			 momo.signals.SignalBase0 actionButtonClicked = momo.signals._Signal0.Signal0_Impl_._new();
			sequence.push(new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_827__Fun(betAmount, actionButtonClicked, this._g).Delegate), true));;
			// `showHandForButton` is called when the builder runs, not as a queued step; the hide
			// step after the click reverses it.
			this._g.showHandForButton(this.showHandOfGodDelay);
			sequence.push(this._g.showUserActionButton(this.actionId, this.raiseAmounts, this.callAmount, this.maxRaiseAmount));;
			sequence.push(this._g.startPlayerTurnAnimation(0));;
			 haxe.lang.Function addOnce = new haxe.lang.Closure(actionButtonClicked, "addOnce", 99598402);
			 // The wait step is given an object whose single field, keyed by the same id passed
			 // with "addOnce" to the closure, is the new signal's `addOnce`. The wait therefore
			 // subscribes to this turn's signal once.
			 object clickSignal = new haxe.lang.DynamicObject(new int[]{99598402}, new object[]{addOnce}, new int[0], new double[0]);
			 Evtero.Actions.AbstractAction buttonClickedAction = new momo.ext.actions.WaitAction(clickSignal);
			sequence.push(buttonClickedAction);;
			 Evtero.Actions.FuncAction hideButtons = new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_839__Fun(this._g).Delegate), true);
			sequence.push(hideButtons);;
			// Because this builder reads the bet only when invoked, it must stay after the wait
			// step.
			sequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_845__Fun(betAmount, this.actionId, this._g)));;
			// A null post-bet builder just ends the turn after the user's action animation.
			if (( this.postBetActionBuilder != null ))
			{
				sequence.push(new momo.ext.actions.LazyAction(new lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_849__Fun(this.postBetActionBuilder, betAmount)));
			}
			
			Evtero.Actions.Sequence result;
			 Evtero.Actions.AbstractAction[] actionArray;
			 int index = 0;
			 int count = sequence.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (sequence[i]) );
			}
			
			result = new Evtero.Actions.Sequence(actionArray);
			return result;
		}
		
		
		public    int showHandOfGodDelay;
		
		public    Array<double> raiseAmounts;
		
		public    haxe.lang.Function postBetActionBuilder;
		
		public    double maxRaiseAmount;
		
		public    double callAmount;
		
		public    int actionId;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Shows the turn progress indicator for a seat. For seat 0 it also dispatches the
	/// user-turn-started event.
	/// </summary>
	public class FtueFixedGameTableController_startPlayerTurnAnimation_861__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_startPlayerTurnAnimation_861__Fun(int pos, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.pos = pos;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			this._g._gameScene.showProgressIndicator(this.pos, 30000);
			// Only seat 0 dispatches the event, so bot turns produce no user-turn event.
			if (( this.pos == 0 ))
			{
				this._g._eventDispatcher.dispatchEvent("GAME_TABLE_USER_TURN_STARTED", null);
			}
			
		}
		
		
		public    int pos;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Builder for the turn-start animation: the seat flip plays first, then the progress indicator
	/// appears.
	/// </summary>
	public class FtueFixedGameTableController_startPlayerTurnAnimation_859__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_startPlayerTurnAnimation_859__Fun(int pos, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.pos = pos;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			 Evtero.Actions.AbstractAction flip = this._g._gameScene.playerFlipAnim(this.pos);
			 Evtero.Actions.FuncAction showProgressIndicatorAction = new Evtero.Actions.FuncAction(new System.Action(new lorvinor.controllers.ftue.FtueFixedGameTableController_startPlayerTurnAnimation_861__Fun(this.pos, this._g).Delegate), true);
			 Array<object> actions = new Array<object>(new object[]{flip, showProgressIndicatorAction});
			Evtero.Actions.Sequence sequence = null;
			 Evtero.Actions.AbstractAction[] actionArray;
			 int index = 0;
			 int count = actions.length;
			 actionArray = new Evtero.Actions.AbstractAction[count];
			while (index < count)
			{
				 int i = index++;
				actionArray[i] = ((Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			sequence = new Evtero.Actions.Sequence(actionArray);
			return sequence;
		}
		
		
		public    int pos;
		
		public    FtueFixedGameTableController _g;
		
	}
}


namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Shows the user's action buttons with the given raise steps, call amount and maximum, then
	/// hides the center glow.
	/// </summary>
	public class FtueFixedGameTableController_showUserActionButton_875__Fun : haxe.lang.Function
	{
		public    FtueFixedGameTableController_showUserActionButton_875__Fun(Array<double> raiseAmounts, double maxRaiseAmount, double callAmount, int actionId, FtueFixedGameTableController _g) : base(0, 0)
		{
			this.raiseAmounts = raiseAmounts;
			this.maxRaiseAmount = maxRaiseAmount;
			this.callAmount = callAmount;
			this.actionId = actionId;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public    void Delegate()
		{
			// The action id is placed third in the button id list after two zeros, the second id
			// list is empty, and the final optional argument is left null.
			this._g._gameScene.updateActionButtons(new Array<int>(new int[]{0, 0, this.actionId}), new Array<int>(new int[]{}), this.raiseAmounts, this.callAmount, this.maxRaiseAmount, default(haxe.lang.Null<int>));
			this._g._gameScene.hideCenterGlow();
		}
		
		
		public    Array<double> raiseAmounts;
		
		public    double maxRaiseAmount;
		
		public    double callAmount;
		
		public    int actionId;
		
		public    FtueFixedGameTableController _g;
		
	}
}
