/*
 * Forces the view's total chips to the model's current total plus the captured winAmount. The
 * total is read at call time, so a total of 500 and a win of 120 gives 620.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_simpleWinAnimation_477__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_simpleWinAnimation_477__Fun(double winAmount, global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
		{
			this.winAmount = winAmount;
			this._g = _g;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this._g.forceUpdateTotalChips(this._g._model.totalChipsAmount + this.winAmount);
		}
		
		
		public double winAmount;
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
