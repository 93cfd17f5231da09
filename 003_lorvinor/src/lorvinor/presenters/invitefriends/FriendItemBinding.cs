/*
 * Ties FacebookFriend data to SimpleFacebookFriendPresenter rows for a list. The constructor first
 * records the data-to-view pairing through bind. It then registers a factory that builds each row
 * view. The factory reads _uiFactory and _listCache from this object every time it runs, so all
 * rows built by one binding share a single image cache.
 */
using System;

namespace lorvinor.presenters.invitefriends {
	public class FriendItemBinding : global::sydenor.common.ui.modelview.DataViewBindingEx {
		public FriendItemBinding(global::sm.shared.UIFactory uiFactory, global::sydenor.common.ui.controls.IWebImageCache cache) {
			unchecked {
				this._uiFactory = uiFactory;
				this._listCache = cache;
				this.bind<global::lorvinor.facebook.FacebookFriend, global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter>(typeof(global::lorvinor.facebook.FacebookFriend), typeof(global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter));
				this.registers();
			}
			
		}
		
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public global::sydenor.common.ui.controls.IWebImageCache _listCache;
		
		public virtual void registers() {
			global::lorvinor.presenters.invitefriends.FriendItemBinding _hx_local_0 = this;
			// Passes this binding rather than copies of its fields, so the factory reads them when
			// it builds a view, not now.
			this.registerViewFactory<global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter>(typeof(global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter), new global::lorvinor.presenters.invitefriends.FriendItemBinding_registers_159__Fun(_hx_local_0));
		}
		
		
		/// <summary>
		/// Entries are keyed by the class name of dataType, so binding the same type again replaces
		/// both. The binder is one static instance shared by every FriendItemBinding, and it casts
		/// its arguments to SimpleFacebookFriendPresenter and FacebookFriend.
		/// </summary>
		public virtual void bind<TDataType, TViewType>(global::System.Type dataType, global::System.Type viewType) {
			this._dataTypeToViewType.h.@set(global::Type.getClassName(dataType), ((object) (viewType) ));
			global::haxe.ds.StringMap<object> bindings = this._dataViewBinding.h;
			string className = global::Type.getClassName(dataType);
			global::lorvinor.presenters.invitefriends.FriendItemBinding_bind_170__Fun binder;
			if (global::lorvinor.presenters.invitefriends.FriendItemBinding_bind_170__Fun.__hx_current != null) {
				binder = global::lorvinor.presenters.invitefriends.FriendItemBinding_bind_170__Fun.__hx_current;
			}
			else {
				binder = new global::lorvinor.presenters.invitefriends.FriendItemBinding_bind_170__Fun();
				global::lorvinor.presenters.invitefriends.FriendItemBinding_bind_170__Fun.__hx_current = binder;
			}
			
			bindings.@set(className, ((object) (binder) ));
		}
		
		
	}
}
