/*
 * Runs the captured WebImageSceneObject's createFrame on the captured stream. It stores the result
 * in slot 0 of the shared array, which the caller reads after the lock is released.
 */
namespace sydenor.common.ui.controls {
	public class WebImageSceneObject_loadFromStream_116__Fun : haxe.lang.Function {
		public System.IO.Stream imageStream;
		public global::Evtero.Graphics.SpriteFrameSheet[] frame;
		public sydenor.common.ui.controls.WebImageSceneObject _g;
		public WebImageSceneObject_loadFromStream_116__Fun(System.IO.Stream imageStream, global::Evtero.Graphics.SpriteFrameSheet[] frame, sydenor.common.ui.controls.WebImageSceneObject _g) : base(0, 0) {
			{
				this.imageStream = imageStream;
				this.frame = frame;
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			// The caller's array is written in place, so this has no effect unless the array is
			// the same instance that the caller later reads.
			frame[0] = _g.createFrame(imageStream);
			return null;
		}
		
	}
}
