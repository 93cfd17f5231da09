/*
 * Default add-child function used by build. It adds the node it receives to the builder's view and
 * pushes a DisposableSource that removes that node again, so disposing what show returns takes the
 * child back off the view.
 */
using System;
namespace sydenor.common.ui.viewcontext {
	public class ShowingBehaviorBuilder_build_90__Fun : haxe.lang.Function {
		public sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _g;
		public ShowingBehaviorBuilder_build_90__Fun(sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _g) : base(1, 0) {
			{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			unchecked {
				global::Evtero.Scene.V3.AbstractNode newChild = ( ( __fn_dyn1 == haxe.lang.Runtime.undefined ) ? ((global::Evtero.Scene.V3.AbstractNode) (((object) (((double) (__fn_float1) ))) )) : ((global::Evtero.Scene.V3.AbstractNode) (((global::Evtero.Scene.V3.AbstractNode) (__fn_dyn1) ))) );
				_g._view.AddChild(newChild);
				// Each call creates a removal action bound to this exact node, so every added
				// child gets its own handler.
				global::System.IDisposable removeChildHandler = new global::Evtero.Utils.DisposableSource(new global::System.Action(((sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_build_92__Fun) (new sydenor.common.ui.viewcontext.ShowingBehaviorBuilder_build_92__Fun(newChild, _g)) ).Delegate));
				_g._disposables.push(removeChildHandler);
				return null;
			}
		}
		
	}
}
