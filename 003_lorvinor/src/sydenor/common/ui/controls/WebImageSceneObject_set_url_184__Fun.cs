/*
 * When invoked, emits true on the captured WebImageSceneObject's loaded signal and returns null.
 */
namespace sydenor.common.ui.controls {
	public class WebImageSceneObject_set_url_184__Fun : haxe.lang.Function {
		public sydenor.common.ui.controls.WebImageSceneObject _g;
		public WebImageSceneObject_set_url_184__Fun(sydenor.common.ui.controls.WebImageSceneObject _g) : base(0, 0) {
			{
				this._g = _g;
			}
		}
		
		
		public override object __hx_invoke0_o() {
			_g.loaded.emit(true);
			return null;
		}
		
	}
}
