/*
 * When invoked, disposes the SpriteFrameSheet currently held by the captured WebImageSceneObject's
 * normal sprite renderer and returns null; it takes no arguments.
 */
namespace sydenor.common.ui.controls {
	public class WebImageSceneObject_cleanSpriteFrameSheet_150__Fun : haxe.lang.Function {
		public sydenor.common.ui.controls.WebImageSceneObject _g;
		public WebImageSceneObject_cleanSpriteFrameSheet_150__Fun(sydenor.common.ui.controls.WebImageSceneObject _g) : base(0, 0) {
			{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			global::Evtero.Graphics.SpriteFrameSheet spriteFrameSheet = _g._normalSpriteRenderer.SpriteFrameSheet;
			spriteFrameSheet.Dispose();
			return null;
		}
		
	}
}
