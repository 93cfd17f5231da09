/*
 * Closes the demoted popup with a LeagueEndedPopupResult built with true. __hx_invoke0_o forwards
 * to Delegate and returns null, so it works as a no-argument function or an Action.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndDemotedPopup_createAnimationSequence_70__Fun : haxe.lang.Function
	{
		public LeagueEndDemotedPopup_createAnimationSequence_70__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup _g) : base(0, 0)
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
			_g.doClose(new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(true));
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup _g;
		
	}
}
