/*
 * A one-argument callable bound to a popup: when invoked, it removes the given listener from that
 * popup's close signal. The listener comes from the dynamic argument slot, unless that slot holds
 * the runtime's undefined marker.
 */
using haxe.lang;
namespace sydenor.common.ui.viewcontext{
	public class ViewContext_showInternal_201__Fun<T> : global::haxe.lang.Function
	{
		public    ViewContext_showInternal_201__Fun(global::sydenor.common.ui.Popup<T> popup) : base(1, 0)
		{
			this.popup = popup;
		}
		
		
		public    global::sydenor.common.ui.Popup<T> popup;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1){
			// The float slot is used only when the dynamic slot is Runtime.undefined; otherwise
			// the dynamic argument is the listener.
			global::haxe.lang.Function listener = ((global::haxe.lang.Function) (( global::haxe.lang.Runtime.undefined == __fn_dyn1 ) ? ((global::haxe.lang.Function) (((object) (__fn_float1) )) ) : ((global::haxe.lang.Function) (__fn_dyn1) )) );
			{
				global::momo.signals.SignalBase1<object> closeSignal = ((global::momo.signals.SignalBase1<object>) (this.popup.close) );
				closeSignal.@remove(((global::haxe.lang.Function) (listener) ));
			}
			return default(object);
		}
		
	}
}
