/*
 * Subscribes a one-shot click handler for a captured button. When called with a listener, it wraps
 * a LeagueEndDemotedPopup_createAnimationSequence_67__Fun_0 around the button, the listener and a
 * one-slot array, then adds its Delegate to Clicked. On a click, that Delegate runs the listener
 * and removes itself.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndDemotedPopup_createAnimationSequence_67__Fun : haxe.lang.Function
	{
		public LeagueEndDemotedPopup_createAnimationSequence_67__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2) : base(1, 0)
		{
			this.self2 = self2;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function listener = __fn_dyn1 == global::haxe.lang.Runtime.undefined?((haxe.lang.Function) ((object) (__fn_float1)) ):((haxe.lang.Function) (__fn_dyn1) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode button = self2;
			haxe.lang.Function callback = listener;
			// The array is filled after the handler is built, which lets the handler unsubscribe
			// exactly the delegate added below.
			global::System.Action[] handler = new global::System.Action[1];
			handler[0] = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup_createAnimationSequence_67__Fun_0(button, callback, handler).Delegate);
			button.Clicked += handler[0];
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self2;
		
	}
}
