/*
 * Wraps the captured createFrameLocked function in a parameterless void Delegate, so it can become
 * a System.Action for Locker.ExecuteUnderLock. The inner result is discarded.
 */
using System;
namespace sydenor.common.ui.controls {
	public class WebImageSceneObject_loadFromStream_119__Fun : haxe.lang.Function {
		public haxe.lang.Function createFrameLocked;
		public WebImageSceneObject_loadFromStream_119__Fun(haxe.lang.Function createFrameLocked) : base(0, 0) {
			{
				this.createFrameLocked = createFrameLocked;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			createFrameLocked.__hx_invoke0_o();
		}
		
	}
}
