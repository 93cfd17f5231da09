/*
 * Fills a row view with its data: called with the view first and the data second, it hands the
 * data to SimpleFacebookFriendPresenter.set_data and returns null.
 */
namespace lorvinor.presenters.invitefriends {
	public class FriendItemBinding_bind_170__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Declares an arity of three; the third argument is ignored.
		/// </summary>
		public FriendItemBinding_bind_170__Fun() : base(3, 0) {
			unchecked {
			}
			
		}
		
		
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			// Each argument arrives as a number and an object; when the object slot holds
			// Runtime.undefined, the value is in the number slot and is boxed from it.
			object data = ( (__fn_dyn2 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float2) )) : (__fn_dyn2) );
			global::Evtero.MVC.IScrollItem item = ( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((global::Evtero.MVC.IScrollItem) (((object) (__fn_float1)) ))) : (((global::Evtero.MVC.IScrollItem) (__fn_dyn1) )) );
			((global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter) (((object) (item) )) ).set_data(((global::lorvinor.facebook.FacebookFriend) (data) ));
			return null;
		}
		
		
		/// <summary>
		/// Created on the first bind and reused by every later one.
		/// </summary>
		public static global::lorvinor.presenters.invitefriends.FriendItemBinding_bind_170__Fun __hx_current;
		
	}
}
