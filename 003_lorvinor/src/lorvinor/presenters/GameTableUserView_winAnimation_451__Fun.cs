/*
 * Starts the full win display. The captured winAmount goes to the win chips, their animation
 * starts, the player view becomes WIN and the sound named by getWinSoundName plays.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_winAnimation_451__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_winAnimation_451__Fun(double winAmount, global::lorvinor.presenters.GameTableUserView _g) : base(0, 0)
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
			this._g._winChips.setWinAmount(this.winAmount);
			this._g._winChips.startWinAnimation();
			// This is the only step that differs from the small-win handler, which uses WIN_SMALL
			// here.
			this._g.set_playerState(global::lorvinor.presenters.PlayerViewState.WIN);
			this._g._gameTableSound.playSound(this._g.getWinSoundName(), default(global::haxe.lang.Null<bool>));
		}
		
		
		public double winAmount;
		
		public global::lorvinor.presenters.GameTableUserView _g;
		
	}
}
