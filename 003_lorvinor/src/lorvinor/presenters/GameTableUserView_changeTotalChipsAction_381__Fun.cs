/*
 * Subtracts the captured decreaseBy from the model's chip total when called with no arguments, and
 * does nothing at all while the player view is in REBUY.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_changeTotalChipsAction_381__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_changeTotalChipsAction_381__Fun(double decreaseBy, global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
			this.decreaseBy = decreaseBy;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			if ((((object) (this._g._playerState) != ((object) (global::lorvinor.presenters.PlayerViewState.REBUY) ))) )
			{
				this._g._model.totalChipsAmount -= this.decreaseBy;
				// Example: a total of 100 with decreaseBy 100 leaves 0, which is not above zero,
				// so the all-in balance is shown instead of hiding the balance.
				if (( this._g._model.totalChipsAmount > 0 )) {
					this._g.balance_hide();
				}
				else {
					this._g.balance_showAllIn();
				}
			}
		}
		
		
		public double decreaseBy;
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
