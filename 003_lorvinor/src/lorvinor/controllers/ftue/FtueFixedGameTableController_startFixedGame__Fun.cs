using System;


#pragma warning disable 109

namespace lorvinor.controllers.ftue {
	/// <summary>
	/// Resuming at the flop: the dealer button goes to bot 1 (seat 2), as in the pre-flop; the
	/// board is still empty.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_279__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_startFixedGame_279__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me._gameScene.showDealerButton(2);
			this.me._gameScene.forceUpdateTableCards(new global::Array<int>(new int[]{}));
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// Shows the pot that startFixedGame worked out for the resumed street.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_285__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_startFixedGame_285__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me._gameScene.forceUpdatePot(this.me._totalPot);
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// Resuming at the turn: dealer button to seat 2 and the three flop cards (the first three of
	/// riverCards) on the board.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_294__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_startFixedGame_294__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me._gameScene.showDealerButton(2);
			this.me._gameScene.forceUpdateTableCards(this.me.ftueData.riverCards.slice(0, new global::haxe.lang.Null<int>(3, true)));
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// The same step as FtueFixedGameTableController_startFixedGame_285__Fun.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_301__Fun : global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_285__Fun {
		public FtueFixedGameTableController_startFixedGame_301__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(me) {
		}
	}
	
	
	/// <summary>
	/// Resuming at the river: dealer button to seat 2 and the flop and turn cards (the first four
	/// of riverCards) on the board.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_308__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_startFixedGame_308__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me._gameScene.showDealerButton(2);
			this.me._gameScene.forceUpdateTableCards(this.me.ftueData.riverCards.slice(0, new global::haxe.lang.Null<int>(4, true)));
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
	
	
	/// <summary>
	/// The same step as FtueFixedGameTableController_startFixedGame_285__Fun.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_314__Fun : global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_285__Fun {
		public FtueFixedGameTableController_startFixedGame_314__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(me) {
		}
	}
	
	
	/// <summary>
	/// Resuming after the river: the hand is over, so the whole board is shown and the outro
	/// follows at once.
	/// </summary>
	public class FtueFixedGameTableController_startFixedGame_327__Fun : global::haxe.lang.Function {
		
		public   FtueFixedGameTableController_startFixedGame_327__Fun(global::lorvinor.controllers.ftue.FtueFixedGameTableController me) : base(0, 0) {
			this.me = me;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public  void Delegate() {
			this.me._gameScene.forceUpdateTableCards(this.me.ftueData.riverCards);
			this.me.showOutro();
		}
		
		
		public global::lorvinor.controllers.ftue.FtueFixedGameTableController me;
		
	}
}
