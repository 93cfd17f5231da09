/*
 * Forwards a generic cast to momo_IComparable_cast; a null instance yields null.
 */
using System;

namespace momo {
	public class IComparable__Statics_ {
		
		public static object __hx_cast<T_c_c>(momo.IComparable me) {
			return me != null ? me.momo_IComparable_cast<T_c_c>() : default(object);
		}
	}
	
}
