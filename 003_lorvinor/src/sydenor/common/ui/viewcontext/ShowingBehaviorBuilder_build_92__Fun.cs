/*
 * Removal action created for each child by the add-child function and wrapped in a
 * DisposableSource. When Delegate runs, it removes that child from the builder's view with
 * ComponentRemoveMode.Remove.
 */
using System;
namespace sydenor.common.ui.viewcontext {
	public class ShowingBehaviorBuilder_build_92__Fun : haxe.lang.Function {
		public global::Evtero.Scene.V3.AbstractNode child;
		public sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _g;
		public ShowingBehaviorBuilder_build_92__Fun(global::Evtero.Scene.V3.AbstractNode child, sydenor.common.ui.viewcontext.ShowingBehaviorBuilder _g) : base(0, 0) {
			{
				this.child = child;
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			_g._view.RemoveChild(child, global::Evtero.Components.ComponentRemoveMode.Remove);
		}
		
	}
}
