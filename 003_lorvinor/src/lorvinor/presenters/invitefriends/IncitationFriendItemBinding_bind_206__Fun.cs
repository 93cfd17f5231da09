/*
 * Fills an incitation row view: called with the view first and the data second, it passes the data
 * to IncitationFacebookFriendPresenter.set_data and returns null; the third argument is ignored.
 */
namespace lorvinor.presenters.invitefriends {
	public class IncitationFriendItemBinding_bind_206__Fun : global::haxe.lang.Function {
		public IncitationFriendItemBinding_bind_206__Fun() : base(3, 0) {
			unchecked {
			}
			
		}
		
		
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			// An object slot holding Runtime.undefined means the value came in the number slot and
			// is boxed from it.
			object data = ( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float2) )) : (__fn_dyn2) );
			// The casts that follow throw if the view or the data is of another type.
			global::Evtero.MVC.IScrollItem item = ( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((global::Evtero.MVC.IScrollItem) (((object) (__fn_float1)) ))) : (((global::Evtero.MVC.IScrollItem) (__fn_dyn1) )) );
			((global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter) (((object) (item) )) ).set_data(((global::lorvinor.facebook.FacebookFriend) (data) ));
			return null;
		}
		
		
		/// <summary>
		/// Created on the first bind and reused afterwards.
		/// </summary>
		public static global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_bind_206__Fun __hx_current;
		
	}
}
