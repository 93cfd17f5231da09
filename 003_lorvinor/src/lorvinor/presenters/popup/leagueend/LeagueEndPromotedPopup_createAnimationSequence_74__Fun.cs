/*
 * Body of the last action of createAnimationSequence: it emits rewardClicked on the captured popup
 * once Collect has been pressed.
 */
using System;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup_createAnimationSequence_74__Fun : global::haxe.lang.Function
	{
		public LeagueEndPromotedPopup_createAnimationSequence_74__Fun(global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup _g) : base(0, 0)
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
		/// Emits with no arguments to every rewardClicked subscriber.
		/// </summary>
		public   void Delegate()
		{
			this._g.rewardClicked.emit();
		}
		
		
	}
}
