using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// The scripted pre-flop. Bot 1 (seat 2) deals, bot 2 (seat 3) posts the small blind of 100 and
	/// the user (seat 0) the big blind of 200 while the cards are dealt. Bot 1 and bot 2 call the
	/// 200, the user checks, the 600 go to the pot and step 20 is saved.
	/// </summary>
	public class FtueFixedGameTableController_proceedPreFlop_562__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedPreFlop_562__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			global::Array<object> preFlopSequence = new global::Array<object>();
			preFlopSequence.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedPreFlop_566__Fun(this.me).Delegate), true));
			// The deal sorts the list it gets by seat, so it is handed a copy: _players keeps the
			// order user, bot 1, bot 2 that the river reads by index.
			preFlopSequence.push(this.me.roundStartedAnimation(this.me._players.copy(), this.me.createPokerActions()));
			preFlopSequence.push(this.me.makeBotAction(2, 1000, 2, ((double) (200) ), ((double) (2) )));
			preFlopSequence.push(this.me.makeBotAction(3, 1000, 2, ((double) (200) ), ((double) (3) )));
			preFlopSequence.push(this.me.proceedUserAction(1, new global::Array<double>(), ((double) (0) ), this.me._userAmount, 1000, null));
			preFlopSequence.push(new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedPreFlop_578__Fun(this.me)));
			preFlopSequence.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedPreFlop_584__Fun(this.me).Delegate), false));
			global::Evtero.Actions.AbstractAction[] actionArray = new global::Evtero.Actions.AbstractAction[preFlopSequence.length];
			for (int i = 0; i < preFlopSequence.length; i++) {
				actionArray[i] = ((global::Evtero.Actions.AbstractAction) (preFlopSequence[i]) );
			}
			
			return new global::Evtero.Actions.Sequence(actionArray);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	public class FtueFixedGameTableController_proceedPreFlop_566__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedPreFlop_566__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me._gameScene.showDealerButton(2);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// End of the pre-flop: each of the three seats put 200 in, so the pot is 600; the action tags
	/// are cleared and the chips collected into the pot.
	/// </summary>
	public class FtueFixedGameTableController_proceedPreFlop_578__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedPreFlop_578__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.me._totalPot = ((double) (600) );
			return new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.me.removeActionTags(), this.me._gameScene.updateWinningPotAnimation(this.me._totalPot)});
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	public class FtueFixedGameTableController_proceedPreFlop_584__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_proceedPreFlop_584__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me.saveProgress(((double) (20) ));
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
}
