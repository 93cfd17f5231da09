/*
 * One-shot handler for the second Continue press: it runs the stored callback, then takes its own
 * delegate back off Clicked through the shared array.
 */
using System;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup_createAnimationSequence_71__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndPromotedPopup_createAnimationSequence_71__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
		public override   object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// Unsubscribing after the callback means only the first click after subscription reaches
		/// it.
		/// </summary>
		public   void Delegate()
		{
			this.listener1.__hx_invoke0_o();
			this.this2.Clicked -= this.action1[0];
		}
		
		
	}
}
