/*
 * One-shot Continue handler for the closing stage: it calls the stored callback, then removes its
 * own delegate, read from the shared array, from Clicked.
 */
using System;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup_showEndAnimation_84__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndPromotedPopup_showEndAnimation_84__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
		public override   object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// The callback runs before the handler detaches, so only one click is passed on.
		/// </summary>
		public   void Delegate()
		{
			this.listener.__hx_invoke0_o();
			this.this1.Clicked -= this.action[0];
		}
		
		
	}
}
