/*
 * Forces the displayed total chips to the model total plus winAmount, using the model value at
 * call time. A total of 0 and a win of 250 gives 250.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_winAnimation_459__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_winAnimation_459__Fun(double winAmount, global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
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
