/*
 * Exposes debug lines as an untyped array together with a maximum line count.
 */
namespace sydenor.common.debuginfo {
	public interface IDebugDisplay : global::haxe.lang.IHxObject {
		
		int get_maxLines();
		
		global::Array<object> getDebugLines();
		
	}
}
