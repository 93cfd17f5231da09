/*
 * Closes the promoted popup with a LeagueEndedPopupResult built with true. It is the final step of
 * showEndAnimation, and __hx_invoke0_o forwards to Delegate and returns null.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndFtuePromotedPopup_showEndAnimation_87__Fun : haxe.lang.Function
	{
		public LeagueEndFtuePromotedPopup_showEndAnimation_87__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup _g) : base(0, 0)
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
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup _g;
		
	}
}
