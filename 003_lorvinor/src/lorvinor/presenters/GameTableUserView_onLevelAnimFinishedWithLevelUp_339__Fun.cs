/*
 * Runs the captured listener, then unsubscribes the delegate held in action[0] from this1's Done
 * event.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_onLevelAnimFinishedWithLevelUp_339__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_onLevelAnimFinishedWithLevelUp_339__Fun(global::Evtero.Actions.AbstractAction this1, global::haxe.lang.Function listener, global::System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.listener.__hx_invoke0_o();
			// action[0] is read when this runs, so the delegate removed is whatever sits in the
			// array at that moment, even if it was stored after construction.
			this.this1.Done -= this.action[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this1;
		
		public global::haxe.lang.Function listener;
		
		public global::System.Action[] action;
		
	}
}
