/*
 * Listener for the second Continue wait in createAnimationSequence: invoked with a callback, it
 * subscribes a handler to the captured button that calls the callback on the next click and then
 * detaches itself.
 */
using System;

namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPromotedPopup_createAnimationSequence_71__Fun : global::haxe.lang.Function
	{
		public LeagueEndPromotedPopup_createAnimationSequence_71__Fun(global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1) : base(1, 0)
		{
			this.self1 = self1;
		}
		
		public global::Evtero.Scene.V3.Widgets.AbstractButtonNode self1;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// When the dynamic argument is undefined, the float slot is boxed in its place before
			// the cast to Function.
			global::haxe.lang.Function listener1 = ((global::haxe.lang.Function) (((__fn_dyn1 == global::haxe.lang.Runtime.undefined)) ? (((object) (__fn_float1) )) : (__fn_dyn1) ));
			global::Evtero.Scene.V3.Widgets.AbstractButtonNode this2 = this.self1;
			// The array lets the handler find and unsubscribe its own delegate.
			global::System.Action[] action1 = new global::System.Action[1];
			action1[0] = new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndPromotedPopup_createAnimationSequence_71__Fun_0(this2, listener1, action1).Delegate);
			this2.Clicked += action1[0];
			return null;
		}
		
		
	}
}
