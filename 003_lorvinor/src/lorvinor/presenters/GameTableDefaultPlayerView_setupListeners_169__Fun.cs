/*
 * One-argument Haxe function that takes a listener and subscribes it to the captured action's Done
 * event as a one-shot handler. The listener comes from the dynamic slot, or from the float slot if
 * the dynamic slot is undefined. The function returns null.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_setupListeners_169__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_setupListeners_169__Fun(Evtero.Actions.AbstractAction self) : base(1, 0)
		{
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			haxe.lang.Function listener = __fn_dyn1 == haxe.lang.Runtime.undefined?((haxe.lang.Function) (((object) (__fn_float1)) )):((haxe.lang.Function) (__fn_dyn1) );
			Evtero.Actions.AbstractAction _g = this.self;
			haxe.lang.Function _g1 = listener;
			// The one-element array lets the handler created next find its own delegate and remove
			// it from Done after the first call.
			Action[] action = new Action[1];
			action[0] = new Action(new GameTableDefaultPlayerView_setupListeners_169__Fun_0(_g, _g1, action).Delegate);
			_g.Done += action[0];
			return null;
		}
		
		
		public Evtero.Actions.AbstractAction self;
		
	}
}
