/*
 * Forwards a generic cast to momo_IEqualityComparer_cast; a null instance yields null.
 */
namespace momo {
	public class IEqualityComparer__Statics_ {
		
		public static object __hx_cast<T_c_c>(momo.IEqualityComparer me) {
			return me != null ? me.momo_IEqualityComparer_cast<T_c_c>() : default(object);
		}
	}
	
}
