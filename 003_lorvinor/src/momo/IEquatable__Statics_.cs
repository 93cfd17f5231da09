/*
 * Forwards a generic cast to momo_IEquatable_cast; a null instance yields null.
 */
using System;

namespace momo {
	public class IEquatable__Statics_ {
		
		public static object __hx_cast<T_c_c>(momo.IEquatable me) {
			return me != null ? me.momo_IEquatable_cast<T_c_c>() : default(object);
		}
	}
	
}
