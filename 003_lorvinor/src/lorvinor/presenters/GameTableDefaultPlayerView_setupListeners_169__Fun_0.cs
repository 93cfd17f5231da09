/*
 * One-shot Done handler: it invokes listener once, then removes action[0], its own delegate, from
 * this4.Done, so later Done events do not call the listener again.
 */
using System;
using haxe.lang;
namespace lorvinor.presenters
{
	public class GameTableDefaultPlayerView_setupListeners_169__Fun_0 : haxe.lang.Function
	{
		public GameTableDefaultPlayerView_setupListeners_169__Fun_0(Evtero.Actions.AbstractAction this4, haxe.lang.Function listener, Action[] action) : base(0, 0)
		{
			this.this4 = this4;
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
			this.this4.Done -= this.action[0];
		}
		
		
		public Evtero.Actions.AbstractAction this4;
		
		public haxe.lang.Function listener;
		
		public Action[] action;
		
	}
}
