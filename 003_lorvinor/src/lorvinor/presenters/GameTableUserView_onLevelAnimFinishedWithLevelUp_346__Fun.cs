/*
 * Invokes listener1 and then removes the delegate held in action1[0] from this2's Done event, the
 * same run-then-unsubscribe pattern as the level-up handler at 339.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GameTableUserView_onLevelAnimFinishedWithLevelUp_346__Fun : global::haxe.lang.Function
	{
		public GameTableUserView_onLevelAnimFinishedWithLevelUp_346__Fun(global::Evtero.Actions.AbstractAction this2, global::haxe.lang.Function listener1, global::System.Action[] action1) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action1 = action1;
		}
		
		public override object __hx_invoke0_o()
		{
			Delegate();
			return null;
		}
		
		
		public  void Delegate()
		{
			this.listener1.__hx_invoke0_o();
			// The array slot is read when this runs, not at construction.
			this.this2.Done -= this.action1[0];
		}
		
		
		public global::Evtero.Actions.AbstractAction this2;
		
		public global::haxe.lang.Function listener1;
		
		public global::System.Action[] action1;
		
	}
}
