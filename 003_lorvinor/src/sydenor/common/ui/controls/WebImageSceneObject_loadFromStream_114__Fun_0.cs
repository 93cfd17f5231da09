/*
 * Builds a SpriteFrameSheet from the captured stream while holding the shared static
 * WebImageSceneObject._lockObject. It chains two helpers: one calls createFrame and writes the
 * result into a one-element array, and the other adapts that call to a System.Action for
 * Locker.ExecuteUnderLock. Once the lock call returns, this method reads the sheet back from the
 * array.
 */
using System;
namespace sydenor.common.ui.controls {
	public class WebImageSceneObject_loadFromStream_114__Fun_0 : haxe.lang.Function {
		public System.IO.Stream imageStream;
		public sydenor.common.ui.controls.WebImageSceneObject _g;
		public WebImageSceneObject_loadFromStream_114__Fun_0(System.IO.Stream imageStream, sydenor.common.ui.controls.WebImageSceneObject _g) : base(0, 0) {
			{
				this.imageStream = imageStream;
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			return this.Delegate();
		}
		
		
		public global::Evtero.Graphics.SpriteFrameSheet Delegate() {
			// A one-element array lets the nested callback hand its result back, because it cannot
			// assign this method's local variable directly.
			global::Evtero.Graphics.SpriteFrameSheet[] frame = new global::Evtero.Graphics.SpriteFrameSheet[1];
			haxe.lang.Function createFrameLocked = ((haxe.lang.Function) (new sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_116__Fun(imageStream, frame, _g)) );
			// Every thread that creates a frame this way locks on the same static object, so
			// createFrame calls that go through here do not overlap.
			global::VelvaDex.Haxe.Threading.Locker.ExecuteUnderLock(new global::System.Action(((sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_119__Fun) (new sydenor.common.ui.controls.WebImageSceneObject_loadFromStream_119__Fun(createFrameLocked)) ).Delegate), sydenor.common.ui.controls.WebImageSceneObject._lockObject);
			return frame[0];
		}
		
	}
}
