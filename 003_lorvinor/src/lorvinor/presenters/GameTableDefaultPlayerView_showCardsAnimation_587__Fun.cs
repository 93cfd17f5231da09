/*
 * One-argument Haxe function that attaches a listener to the captured action's Done event so it
 * runs once. The listener is read from the dynamic slot, or from the float slot if the dynamic
 * slot is undefined.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showCardsAnimation_587__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showCardsAnimation_587__Fun(Evtero.Actions.AbstractAction self) : base(1, 0)
		{
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			haxe.lang.Function listener = __fn_dyn1 == haxe.lang.Runtime.undefined?((haxe.lang.Function) (((object) (__fn_float1)) )):((haxe.lang.Function) (__fn_dyn1) );
			Evtero.Actions.AbstractAction _g = this.self;
			haxe.lang.Function _g1 = listener;
			// The delegate is boxed in a one-element array so the handler can unsubscribe itself,
			// since it cannot name its own delegate until after it is created.
			Action[] action = new Action[1];
			action[0] = new Action(new GameTableDefaultPlayerView_showCardsAnimation_587__Fun_0(_g, _g1, action).Delegate);
			_g.Done += action[0];
			return null;
		}
		
		
		public Evtero.Actions.AbstractAction self;
		
	}
}
