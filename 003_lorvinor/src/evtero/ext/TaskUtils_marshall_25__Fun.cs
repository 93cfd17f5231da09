/*
 * Adapts a zero-argument Haxe function to the System.Action that marshall hands to the marshaller;
 * both invoke paths end in func's call, and its return value is dropped.
 */
using System;

namespace evtero.ext
{
	public class TaskUtils_marshall_25__Fun : global::haxe.lang.Function
	{
		public    TaskUtils_marshall_25__Fun(global::haxe.lang.Function func) : base(0, 0){
			this.func = func;
		}
		
		
		public   global::haxe.lang.Function func;
		
		public override   object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public   void Delegate() {
			this.func.__hx_invoke0_o();
		}
		
		
	}
}
