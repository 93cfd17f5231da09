/*
 * One-shot Done handler for the hide animation: it runs the listener once, then detaches its own
 * delegate from this2.Done. It finds that delegate through the shared one-element action array.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_foldCardsAnimation_644__Fun : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_foldCardsAnimation_644__Fun(Evtero.Actions.AbstractAction this2, haxe.lang.Function listener, Action[] action) : base(0, 0)
		{
			this.this2 = this2;
			this.listener = listener;
			this.action = action;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this.listener.__hx_invoke0_o();
			this.this2.Done -= this.action[0];
		}
		
		
		public Evtero.Actions.AbstractAction this2;
		
		public haxe.lang.Function listener;
		
		public Action[] action;
		
	}
}
