/*
 * Subscribes a one-shot click handler for the button captured at construction. Called with a
 * listener, it wraps a LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun_0 around the
 * button, the listener and a one-slot array, and adds that handler's Delegate to Clicked. On a
 * click the handler runs the listener and unsubscribes.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun : haxe.lang.Function
	{
		public LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self) : base(1, 0)
		{
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function listener = __fn_dyn1 == global::haxe.lang.Runtime.undefined?((haxe.lang.Function) ((object) (__fn_float1)) ):((haxe.lang.Function) (__fn_dyn1) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode button = self;
			haxe.lang.Function callback = listener;
			// The slot is written after the handler exists, so the handler can later remove this
			// exact delegate.
			global::System.Action[] handler = new global::System.Action[1];
			handler[0] = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndFtuePromotedPopup_createAnimationSequence_69__Fun_0(button, callback, handler).Delegate);
			button.Clicked += handler[0];
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self;
		
	}
}
