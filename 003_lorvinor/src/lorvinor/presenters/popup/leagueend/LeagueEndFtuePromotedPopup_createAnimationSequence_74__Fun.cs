/*
 * Emits the popup's rewardClicked signal when run. It is wrapped as a FuncAction at the end of
 * createAnimationSequence, and __hx_invoke0_o forwards to Delegate.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndFtuePromotedPopup_createAnimationSequence_74__Fun : haxe.lang.Function
	{
		public LeagueEndFtuePromotedPopup_createAnimationSequence_74__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup _g) : base(0, 0)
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
			_g.rewardClicked.emit();
		}
		
		
		public global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup _g;
		
	}
}
