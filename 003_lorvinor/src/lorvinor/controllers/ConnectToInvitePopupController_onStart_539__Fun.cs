/*
 * A zero-argument function that rethrows its captured error, wrapped by HaxeException.wrap, each
 * time it is invoked.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers{
		public class ConnectToInvitePopupController_onStart_539__Fun : haxe.lang.Function {
		public ConnectToInvitePopupController_onStart_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override global::System.Object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		
		
		public object err;
		
	}
}
