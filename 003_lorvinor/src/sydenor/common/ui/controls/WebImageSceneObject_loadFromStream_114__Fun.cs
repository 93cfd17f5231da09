/*
 * Forwards a finished sprite-sheet task to another handler. Invoked with one argument, it unwraps
 * that argument as a Task of SpriteFrameSheet and passes it unchanged to the captured
 * continueWithHandler. Its own return value is always null.
 */
using System;
namespace sydenor.common.ui.controls {
	public class WebImageSceneObject_loadFromStream_114__Fun : haxe.lang.Function {
		public haxe.lang.Function continueWithHandler;
		public WebImageSceneObject_loadFromStream_114__Fun(haxe.lang.Function continueWithHandler) : base(1, 0) {
			{
				this.continueWithHandler = continueWithHandler;
			}
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A Haxe function gets each argument either in the dynamic slot or, when that slot
			// holds Runtime.undefined, in the float slot; this picks the slot that carries the
			// task.
			global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet> task = ( ( __fn_dyn1 == haxe.lang.Runtime.undefined ) ? ((global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet>) (((object) (((double) (__fn_float1) ))) )) : ((global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet>) (((global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet>) (__fn_dyn1) ))) );
			this.Delegate(task);
			return null;
		}
		
		
		public void Delegate(global::System.Threading.Tasks.Task<global::Evtero.Graphics.SpriteFrameSheet> task) {
			// The handler is called through its one-argument entry with the task in the dynamic
			// slot, so the float slot is filler.
			continueWithHandler.__hx_invoke1_o(((double) (0) ), task);
		}
		
	}
}
