/*
 * Row-view factory registered by FriendItemBinding: each call builds a new
 * SimpleFacebookFriendPresenter through the binding's UIFactory, attaches the binding's image
 * cache and returns it.
 */
namespace lorvinor.presenters.invitefriends {
	public class FriendItemBinding_registers_159__Fun : global::haxe.lang.Function {
		public FriendItemBinding_registers_159__Fun(global::lorvinor.presenters.invitefriends.FriendItemBinding _g) : base(0, 0) {
			unchecked {
				this._g = _g;
			}
			
		}
		
		
		public global::lorvinor.presenters.invitefriends.FriendItemBinding _g;
		
		public override object __hx_invoke0_o() {
			global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter itemView = this._g._uiFactory.createAndInitialize<global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter>(typeof(global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter));
			// _listCache is read at call time, so every row from one binding shares the same
			// cache.
			itemView.setupCache(this._g._listCache);
			return ((object) (itemView) );
		}
		
		
	}
}
