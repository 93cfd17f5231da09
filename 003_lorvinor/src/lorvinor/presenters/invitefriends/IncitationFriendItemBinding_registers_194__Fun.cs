/*
 * Row-view factory for IncitationFriendItemBinding: each call creates an
 * IncitationFacebookFriendPresenter through the binding's UIFactory, then gives it the binding's
 * image cache and current reward string.
 */
namespace lorvinor.presenters.invitefriends {
	public class IncitationFriendItemBinding_registers_194__Fun : global::haxe.lang.Function {
		public IncitationFriendItemBinding_registers_194__Fun(global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding _g) : base(0, 0) {
			unchecked {
				this._g = _g;
			}
			
		}
		
		
		public global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding _g;
		
		public override object __hx_invoke0_o() {
			global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter itemView = this._g._uiFactory.createAndInitialize<global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter>(typeof(global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter));
			itemView.setupCache(this._g._listCache);
			// _reward is read now, not when the factory was registered, so the view gets whatever
			// value the binding holds at creation time.
			itemView.setupReward(this._g._reward);
			return ((object) (itemView) );
		}
		
		
	}
}
