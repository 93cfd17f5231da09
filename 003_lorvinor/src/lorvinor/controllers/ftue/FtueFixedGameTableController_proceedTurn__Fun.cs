using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The scripted turn: the fourth of riverCards is dealt, bot 2 checks, the user raises with the
	/// raise bar (the tutorial hand shows how), bot 1 folds and bot 2 calls the raise. The two
	/// raises go to the pot and step 40 is saved with the raise as the bet.
	/// </summary>
	public class FtueFixedGameTableController_proceedTurn_614__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_614__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			// betAmount is shared by the lazily built steps below: the user's raise writes slot 0,
			// the bot call and the pot read it.
			double[] betAmount = new double[1];
			global::Array<object> turnSequence = new global::Array<object>();
			turnSequence.push(this.me._gameScene.showCommunityCardsAnimation(this.me.ftueData.riverCards.slice(0, new global::haxe.lang.Null<int>(4, true))));
			turnSequence.push(this.me.makeBotAction(3, 1000, 1, ((double) (0) ), ((double) (3) )));
			turnSequence.push(new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_623__Fun(betAmount, this.me)));
			turnSequence.push(this.me.makeBotAction(2, 1000, 4, ((double) (0) ), ((double) (2) )));
			turnSequence.push(new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_660__Fun(betAmount, this.me)));
			turnSequence.push(new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_664__Fun(betAmount, this.me)));
			turnSequence.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_672__Fun(betAmount, this.me).Delegate), false));
			global::Evtero.Actions.AbstractAction[] actionArray = new global::Evtero.Actions.AbstractAction[turnSequence.length];
			for (int i = 0; i < turnSequence.length; i++) {
				actionArray[i] = ((global::Evtero.Actions.AbstractAction) (turnSequence[i]) );
			}
			
			return new global::Evtero.Actions.Sequence(actionArray);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// The user's turn decision: the raise bar hints are hooked up (bar shown, bar hidden, hint
	/// ended) and the raise ladder is offered as on the river: steps of 200 below the user's
	/// stack, then the whole stack.
	/// </summary>
	public class FtueFixedGameTableController_proceedTurn_623__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_623__Fun(double[] betAmount, global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.betAmount = betAmount;
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.me._gameScene.raiseBarShowed.@add(new global::haxe.lang.Closure(this.me, "onTurnRaiseBarAppear", 77697944));
			this.me._gameScene.raiseBarHided.@add(new global::haxe.lang.Closure(this.me, "onRaiseBarHided", 1183910652));
			this.me._raiseBarExtension.ftueHandEnded.@add(new global::haxe.lang.Closure(this.me, "onRaiseBarFtueEnded", 2141382550));
			double amount = ((double) (200) );
			double rest = ((double) (200) );
			global::Array<double> steps = new global::Array<double>();
			while (( rest < this.me._userAmount )) {
				steps.push(rest);
				rest += amount;
			}
			
			steps.push(this.me._userAmount);
			return this.me.proceedUserAction(( (( steps.length == 1 )) ? (5) : (9) ), steps, ((double) (200) ), this.me._userAmount, 1000, new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_643__Fun(this.betAmount, this.me));
		}
		
		
		public double[] betAmount;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// Post-bet builder handed to proceedUserAction: it gets the raise and returns the action that
	/// records it.
	/// </summary>
	public class FtueFixedGameTableController_proceedTurn_643__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_643__Fun(double[] betAmount, global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(1, 0) {
			this.betAmount = betAmount;
			this.me = me;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			double amount = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			return new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_644__Fun(this.betAmount, amount, this.me).Delegate), true);
		}
		
		
		public double[] betAmount;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// Records the turn raise (for the bot call, the pot, the river and the saved progress) and
	/// unhooks the raise bar hints.
	/// </summary>
	public class FtueFixedGameTableController_proceedTurn_644__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_644__Fun(double[] betAmount, double amount, global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.betAmount = betAmount;
			this.amount = amount;
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.betAmount[0] = this.amount;
			this.me._turnRaise = this.amount;
			this.me._gameScene.raiseBarShowed.@remove(new global::haxe.lang.Closure(this.me, "onTurnRaiseBarAppear", 77697944));
			this.me._gameScene.raiseBarHided.@remove(new global::haxe.lang.Closure(this.me, "onRaiseBarHided", 1183910652));
			this.me._raiseBarExtension.ftueHandEnded.@remove(new global::haxe.lang.Closure(this.me, "onRaiseBarFtueEnded", 2141382550));
		}
		
		
		public double[] betAmount;
		
		public double amount;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// Bot 2 calls the user's raise, known only once the user has acted.
	/// </summary>
	public class FtueFixedGameTableController_proceedTurn_660__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_660__Fun(double[] betAmount, global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.betAmount = betAmount;
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			return this.me.makeBotAction(3, 1000, 2, this.betAmount[0], ((double) (3) ));
		}
		
		
		public double[] betAmount;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// End of the turn: the user's raise and bot 2's call go to the pot; bot 1 has folded and holds
	/// no cards for the showdown.
	/// </summary>
	public class FtueFixedGameTableController_proceedTurn_664__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_664__Fun(double[] betAmount, global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.betAmount = betAmount;
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.me._totalPot = ( this.me._totalPot + ( ((double) (2) ) * this.betAmount[0] ) );
			((global::lorvinor.data.dto.PlayerInTableDTO) (this.me._players[1]) ).HasCards = false;
			return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.me.removeActionTags(), this.me._gameScene.updateWinningPotAnimation(this.me._totalPot)});
		}
		
		
		public double[] betAmount;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	public class FtueFixedGameTableController_proceedTurn_672__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedTurn_672__Fun(double[] betAmount, global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.betAmount = betAmount;
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me.saveProgressWithBet(((double) (40) ), this.betAmount[0]);
		}
		
		
		public double[] betAmount;
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
}
