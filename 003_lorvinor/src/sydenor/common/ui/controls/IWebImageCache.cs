/*
 * Caches sprite frame sheets by URL, with lookup, a presence check, an insertion that returns a
 * sheet, a doIfLacks operation taking an action and a sheet, and disposal.
 */
namespace sydenor.common.ui.controls {
	public interface IWebImageCache : global::haxe.lang.IHxObject {
		
		global::Evtero.Graphics.SpriteFrameSheet get(string url);
		
		bool has(string url);
		
		global::Evtero.Graphics.SpriteFrameSheet putAndGetActual(string url, global::Evtero.Graphics.SpriteFrameSheet texture);
		
		void doIfLacks(global::haxe.lang.Function action, global::Evtero.Graphics.SpriteFrameSheet sheet);
		
		void dispose();
		
	}
}
