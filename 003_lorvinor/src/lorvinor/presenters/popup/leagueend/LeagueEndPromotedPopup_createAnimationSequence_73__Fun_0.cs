/*
 * One-shot Collect handler: it calls the stored callback, then removes its own delegate, read from
 * the shared array, from Clicked.
 */
using System;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup_createAnimationSequence_73__Fun_0 : global::haxe.lang.Function
	{
		public LeagueEndPromotedPopup_createAnimationSequence_73__Fun_0(global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3, global::haxe.lang.Function listener2, global::System.Action[] action2) : base(0, 0)
		{
			this.this3 = this3;
			this.listener2 = listener2;
			this.action2 = action2;
		}
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode this3;
		
		public global::haxe.lang.Function listener2;
		
		public global::System.Action[] action2;
		
		public override   object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		/// <summary>
		/// The callback runs first, then the handler detaches, so a repeat press does not reach it.
		/// </summary>
		public   void Delegate()
		{
			this.listener2.__hx_invoke0_o();
			this.this3.Clicked -= this.action2[0];
		}
		
		
	}
}
