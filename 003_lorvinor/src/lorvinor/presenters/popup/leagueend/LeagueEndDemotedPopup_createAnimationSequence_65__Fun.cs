/*
 * Subscribes a one-shot click handler for a captured button. When called with a listener, it
 * builds a handler object around the button, the listener and a one-slot delegate array. It then
 * adds that object's Delegate to the button's Clicked event.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndDemotedPopup_createAnimationSequence_65__Fun : haxe.lang.Function
	{
		public LeagueEndDemotedPopup_createAnimationSequence_65__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1) : base(1, 0)
		{
			this.self1 = self1;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			global::haxe.lang.Function listener = __fn_dyn1 == global::haxe.lang.Runtime.undefined?((haxe.lang.Function) ((object) (__fn_float1)) ):((haxe.lang.Function) (__fn_dyn1) );
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode button = self1;
			haxe.lang.Function callback = listener;
			// The slot is filled only after the handler object exists, so that object can read
			// back the very delegate that was added.
			global::System.Action[] handler = new global::System.Action[1];
			handler[0] = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndDemotedPopup_createAnimationSequence_65__Fun_0(button, callback, handler).Delegate);
			button.Clicked += handler[0];
			return default(object);
		}
		
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1;
		
	}
}
