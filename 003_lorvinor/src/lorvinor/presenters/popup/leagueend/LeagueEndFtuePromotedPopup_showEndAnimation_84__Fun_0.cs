/*
 * Runs a listener on a button click and then detaches from Clicked, so each subscription fires
 * only once.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndFtuePromotedPopup_showEndAnimation_84__Fun_0 : haxe.lang.Function
	{
		public LeagueEndFtuePromotedPopup_showEndAnimation_84__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// The listener runs first. action[0] must hold the delegate that was added to Clicked,
			// or the handler stays attached.
			this.listener.__hx_invoke0_o();
			this1.Clicked -= this.action[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}
