/*
 * Runs a listener on a button click and then removes itself from Clicked, so each subscription
 * fires only once.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndFtuePromotedPopup_createAnimationSequence_71__Fun_0 : haxe.lang.Function
	{
		public LeagueEndFtuePromotedPopup_createAnimationSequence_71__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2, haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// The listener runs first. action1[0] must hold the delegate that was added to
			// Clicked, or the handler stays attached.
			this.listener1.__hx_invoke0_o();
			this2.Clicked -= this.action1[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2;
		
		public haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}
