/*
 * Formats strings that contain numbered placeholders such as {0} or {1:0.00}. format cuts the
 * input at each placeholder match and passes the argument and its format text to
 * getFormattedString. That method tries the static FORMATTERS in order and keeps the output of the
 * first one that accepts.
 */
using System;

namespace momo.utils {
	using momo.utils;

	public class FormatUtil : global::haxe.lang.HxObject {
		static FormatUtil() {
			FORMATTERS = new Array<object>(new object[]{new FixedPointFormatter(), new SimpleCustomNumericFormatter(), new BaseFormatter((EReg) null)});
		}
		public static Array<object> FORMATTERS;
		
		public FormatUtil(global::haxe.lang.EmptyObject empty){
		}
		

		public FormatUtil() {
			momo.utils.FormatUtil.__hx_ctor_momo_utils_FormatUtil(this);
		}
		
		
		public static void __hx_ctor_momo_utils_FormatUtil(momo.utils.FormatUtil instance) {
		}
		
		
		public static string format(string str,Array args) {
			string result = "";
			// Group 1 is the argument index and group 4 is the format text after the colon; the
			// comma part is matched but not used.
			EReg pattern = new EReg("{([0-9]+)(,([^:}]*))?:?([^}]*)?}","");
			while (pattern.match(str)) {
				global::haxe.lang.Null<int> argIndex = Std.parseInt(pattern.matched(1));
				string argFormat = pattern.matched(4);
				str = pattern.matchedRight();
				result = result + (pattern.matchedLeft() + momo.utils.FormatUtil.getFormattedString(argFormat,args[argIndex.@value]));
			}
			
			// Text after the last placeholder is appended unchanged.
			result += str;
			return result;
		}
		
		
		public static string getFormattedString(string format,object arg) {
			// A one-element array lets the callback write the output back; it stays null if no
			// formatter accepts.
			string[] result = new string[1];
			int i = 0;
			Array<object> tmp = momo.utils.FormatUtil.FORMATTERS;
			while (i < tmp.length) {
				IFormatter fmt = ((IFormatter) (tmp[i]) );
				++i;
				if (fmt.tryFormat(format, arg, ( ( momo.utils.FormatUtil_getFormattedString_233__Fun) (new momo.utils.FormatUtil_getFormattedString_233__Fun(result) ) ))) {
					break;
				}
				
			}
			
			return result[0];
		}
		
		
		public static object __hx_createEmpty() {
			return new momo.utils.FormatUtil(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		public static object __hx_create(Array arr) {
			return new momo.utils.FormatUtil();
		}
		
		
	}
	
}
