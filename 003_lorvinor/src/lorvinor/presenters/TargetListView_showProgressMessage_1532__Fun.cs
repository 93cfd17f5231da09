/*
 * Wraps a no-argument listener: invoking it runs the listener, then detaches the delegate in
 * action[0] from the Done event of this1.
 */
using System;

namespace lorvinor.presenters {
	public class TargetListView_showProgressMessage_1532__Fun : haxe.lang.Function {

		public TargetListView_showProgressMessage_1532__Fun (Evtero.Actions.AbstractAction this1, haxe.lang.Function listener, System.Action[] action) : base(0, 0)
		{
			this.this1 = this1;
			this.listener = listener;
			// Because the delegate sits in an array, action[0] can be filled after this object is
			// built.
			this.action = action;
		}


		public override object __hx_invoke0_o ()
		{
			this.Delegate();return null;
		}


		public  void Delegate ()
		{
			this.listener.__hx_invoke0_o();
			// Runs after the listener.
			this.this1.Done -= this.action[0];
		}


		public Evtero.Actions.AbstractAction this1;

		public haxe.lang.Function listener;

		public System.Action[] action;

	}
}
