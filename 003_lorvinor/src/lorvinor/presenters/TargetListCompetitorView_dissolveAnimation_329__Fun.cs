/*
 * Attaches a one-shot listener to an action's Done event. The outer function receives the listener
 * and wraps it in a handler attached to Done. When Done fires, the handler calls the listener and
 * then removes itself, so the listener runs on the first completion only.
 */
using System;

namespace lorvinor.presenters
{
	public class TargetListCompetitorView_dissolveAnimation_329__Fun_0 : haxe.lang.Function
	{
		public TargetListCompetitorView_dissolveAnimation_329__Fun_0(Evtero.Actions.AbstractAction this2, haxe.lang.Function listener1, System.Action[] action2) : base(0, 0)
		{
			this.this2 = this2;
			this.listener1 = listener1;
			this.action2 = action2;
		}
		
		
		public override object __hx_invoke0_o()
		{
			this.Delegate();
			return null;
		}
		
		
		public  void  Delegate()
		{
			this.listener1.__hx_invoke0_o();
			// This removal comes after the listener call, so if the listener throws, the handler
			// stays attached.
			this.this2.Done -= this.action2[0];
		}
		
		
		public  Evtero.Actions.AbstractAction this2;
		
		public  haxe.lang.Function listener1;
		
		public  System.Action[] action2;
	}
	
	
	public class TargetListCompetitorView_dissolveAnimation_329__Fun : haxe.lang.Function
	{
		public TargetListCompetitorView_dissolveAnimation_329__Fun(Evtero.Actions.AbstractAction self) : base(1, 0)
		{
			this.self = self;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			// The listener is taken from the dynamic argument unless that argument is the
			// undefined marker; in that case the float slot is boxed and cast.
			haxe.lang.Function listener = ((__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((haxe.lang.Function) (((object) (__fn_float1) )) ) : ((haxe.lang.Function) (__fn_dyn1) ));
			
			Evtero.Actions.AbstractAction action = this.self;
			
			// The array is filled after the wrapper exists so that Delegate removes the exact
			// delegate instance added here.
			System.Action[] handler = new System.Action[]{default(System.Action)};
			handler[0] = new System.Action(new TargetListCompetitorView_dissolveAnimation_329__Fun_0(action, listener, handler).Delegate);
			action.Done += handler[0];
			
			return null;
		}
		
		
		public  Evtero.Actions.AbstractAction self;
	}
}
