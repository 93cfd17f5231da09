/*
 * Calls the popup's stopBGMusic when run. LeagueEndPopup.fadeMusicAction wraps its Delegate in a
 * FuncAction so the music swaps back at that point in a sequence.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPopup_fadeMusicAction_168__Fun : haxe.lang.Function
	{
		public LeagueEndPopup_fadeMusicAction_168__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndPopup _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			_g.stopBGMusic();
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndPopup _g;
		
	}
}
