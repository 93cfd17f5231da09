/*
 * Builds the scripted flop of the tutorial hand as one action sequence. The 588 function queues
 * the community-card animation, the three seat actions, a pot update and a progress save, then
 * copies the Haxe array into the typed array that Sequence takes. The pot update is a LazyAction
 * given the function 604 itself, not its result. The save, done by 610, comes last in the list,
 * after the pot update.
 */
using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The scripted flop: the first three of riverCards are dealt, bot 2 bets tBot2FlopBet, the
	/// user calls it, bot 1 calls it, the three bets go to the pot and step 30 is saved.
	/// </summary>
	public class FtueFixedGameTableController_proceedFlop_588__Fun : global::haxe.lang.Function {
		
		/// <summary>
		/// me is the controller whose fields and methods every step reads and changes.
		/// </summary>
		public   FtueFixedGameTableController_proceedFlop_588__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			// One amount serves as the bot's bet and as both calls that follow it.
			double flopBet = this.me.ftueData.tBot2FlopBet;
			global::Array<object> flopSequence = new global::Array<object>();
			// slice(0, 3) returns cards 0, 1 and 2 as a new array and leaves riverCards unchanged.
			flopSequence.push(this.me._gameScene.showCommunityCardsAnimation(this.me.ftueData.riverCards.slice(0, new global::haxe.lang.Null<int>(3, true))));
			flopSequence.push(this.me.makeBotAction(3, 1000, 3, flopBet, ((double) (3) )));
			flopSequence.push(this.me.proceedUserAction(2, new global::Array<double>(), flopBet, this.me._userAmount, 1000, null));
			flopSequence.push(this.me.makeBotAction(2, 1000, 2, flopBet, ((double) (2) )));
			flopSequence.push(new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedFlop_604__Fun(this.me)));
			flopSequence.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedFlop_610__Fun(this.me).Delegate), false));
			// Sequence takes an AbstractAction[], so the elements are cast one by one; anything
			// pushed that is not an AbstractAction would make the cast throw.
			global::Evtero.Actions.AbstractAction[] actionArray = new global::Evtero.Actions.AbstractAction[flopSequence.length];
			for (int i = 0; i < flopSequence.length; i++) {
				actionArray[i] = ((global::Evtero.Actions.AbstractAction) (flopSequence[i]) );
			}
			
			return new global::Evtero.Actions.Sequence(actionArray);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// End of the flop: all three seats put in the flop bet.
	/// </summary>
	public class FtueFixedGameTableController_proceedFlop_604__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedFlop_604__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			// Three seats each add the flop bet. Example: with the pre-flop pot of 600 and
			// tBot2FlopBet 400, the pot becomes 600 + 400 × 3 = 1800.
			this.me._totalPot = ( this.me._totalPot + ( this.me.ftueData.tBot2FlopBet * ((double) (3) ) ) );
			// The tags are removed before the pot animation plays with the new total.
			return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.me.removeActionTags(), this.me._gameScene.updateWinningPotAnimation(this.me._totalPot)});
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// Saves step 30, the last action of the flop sequence.
	/// </summary>
	public class FtueFixedGameTableController_proceedFlop_610__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedFlop_610__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			// The step number is passed as a double.
			this.me.saveProgress(((double) (30) ));
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
}
