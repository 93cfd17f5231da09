/*
 * Runs a listener when its button is clicked and then detaches itself from Clicked, so one
 * subscription fires only once.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndDemotedPopup_createAnimationSequence_67__Fun_0 : haxe.lang.Function
	{
		public LeagueEndDemotedPopup_createAnimationSequence_67__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3, haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0)
		{
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			// The listener runs first. action2[0] must hold the same delegate that was added to
			// Clicked, or the handler stays subscribed.
			this.listener2.__hx_invoke0_o();
			this3.Clicked -= this.action2[0];
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3;
		
		public haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
	}
}
