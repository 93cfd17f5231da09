/*
 * Callback that getFormattedString gives to formatters: it turns its single argument into a string
 * and stores it in slot 0 of the array it shares with the caller.
 */
namespace momo.utils {
	using momo.utils;

	public class FormatUtil_getFormattedString_233__Fun : global::haxe.lang.Function {
		
		public FormatUtil_getFormattedString_233__Fun(string[] result) : base(1, 0) {
			this.result = result;
		}
		public string[] result;
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			string data = ( ( __fn_dyn1 == global::haxe.lang.Runtime.undefined ) ? ( global::haxe.lang.Runtime.toString(( (object) (__fn_float1) )) ) : (global::haxe.lang.Runtime.toString(__fn_dyn1)) );
			this.result[0] = data;
			return null;
		}
		
	}
	
}
