/*
 * One-shot Done handler: it calls listener first, then detaches its own delegate, found through
 * the shared action array, from this1.Done, so the listener fires only once.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_showCardsAnimation_587__Fun_0 : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_showCardsAnimation_587__Fun_0(Evtero.Actions.AbstractAction this1, haxe.lang.Function listener, Action[] action) : base(0, 0)
		{
			this.this1 = this1;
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
			this.this1.Done -= this.action[0];
		}
		
		
		public Evtero.Actions.AbstractAction this1;
		
		public haxe.lang.Function listener;
		
		public Action[] action;
		
	}
}
