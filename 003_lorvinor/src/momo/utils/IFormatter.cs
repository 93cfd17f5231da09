/*
 * Tries formatting an argument with a format string, reporting success as a bool and taking an
 * outResult function.
 */
namespace momo.utils {
	public interface IFormatter : global::haxe.lang.IHxObject {
		
		bool tryFormat(string format, object arg, global::haxe.lang.Function outResult);
		
	}
}
