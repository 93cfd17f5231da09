/*
 * Body of the last action of showEndAnimation: it closes the captured popup through doClose.
 */
using System;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup_showEndAnimation_87__Fun : global::haxe.lang.Function
	{
		public LeagueEndPromotedPopup_showEndAnimation_87__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup _g) : base(0, 0)
		{
			this._g = _g;
		}
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup _g;
		
		public override   object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// The result always reports success as true on this path.
		/// </summary>
		public   void Delegate()
		{
			this._g.doClose(new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(true));
		}
		
		
	}
}
