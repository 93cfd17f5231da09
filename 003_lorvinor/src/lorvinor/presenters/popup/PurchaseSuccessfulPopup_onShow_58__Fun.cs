/*
 * Closure object that holds the popup it was created for. Delegate closes that popup with
 * Unit.NOTHING. __hx_invoke0_o does the same when the function is called dynamically and returns
 * null.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.popup {
	public class PurchaseSuccessfulPopup_onShow_58__Fun : global::haxe.lang.Function {
		
		public PurchaseSuccessfulPopup_onShow_58__Fun(global::lorvinor.presenters.popup.PurchaseSuccessfulPopup _g) : base(((int) (0) ), ((int) (0) )) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			unchecked {
				this.Delegate();
				return null;
			}
		}
		
		
		public void Delegate() {
			unchecked {
				this._g.doClose(global::Unit.NOTHING);
			}
		}
		
		
		public global::lorvinor.presenters.popup.PurchaseSuccessfulPopup _g;
	}
}
