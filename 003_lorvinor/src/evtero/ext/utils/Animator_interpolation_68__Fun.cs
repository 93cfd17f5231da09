/*
 * Adapts the optional onDone function to the System.Action hooked to the action's Done event; a
 * null onDone makes it a no-op.
 */
using System;

namespace evtero.ext.utils
{
	public class Animator_interpolation_68__Fun : global::haxe.lang.Function
	{
		public    Animator_interpolation_68__Fun(global::haxe.lang.Function onDone) : base(0, 0){
			this.onDone = onDone;
		}
		
		
		public   global::haxe.lang.Function onDone;
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			if (( this.onDone != null )) {
				this.onDone.__hx_invoke0_o();
			}
		}
		
		
	}
}
