/*
 * Same pairing as FriendItemBinding, but for IncitationFacebookFriendPresenter rows, which also
 * receive a reward string. The constructor records the FacebookFriend-to-presenter pairing through
 * bind and then registers a factory. That factory reads _uiFactory, _listCache and _reward from
 * this object whenever it builds a view. Because _reward is read at build time, a later change to
 * it applies only to views built afterwards.
 */
using System;

namespace lorvinor.presenters.invitefriends {
	public class IncitationFriendItemBinding : global::sydenor.common.ui.modelview.DataViewBindingEx {
		public IncitationFriendItemBinding(global::sm.shared.UIFactory uiFactory, global::sydenor.common.ui.controls.IWebImageCache cache, string reward) {
			unchecked {
				this._reward = string.Empty;
				this._uiFactory = uiFactory;
				this._listCache = cache;
				this._reward = reward;
				this.bind<global::lorvinor.facebook.FacebookFriend, global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter>(typeof(global::lorvinor.facebook.FacebookFriend), typeof(global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter));
				this.registers();
			}
			
		}
		
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public global::sydenor.common.ui.controls.IWebImageCache _listCache;
		
		public string _reward;
		
		public virtual void registers() {
			global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding _hx_local_0 = this;
			// Gives the factory this binding rather than copies of its fields.
			this.registerViewFactory<global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter>(typeof(global::lorvinor.presenters.invitefriends.IncitationFacebookFriendPresenter), new global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_registers_194__Fun(_hx_local_0));
		}
		
		
		/// <summary>
		/// Entries are keyed by the class name of dataType, so binding the same type again replaces
		/// them. The binder is one static instance shared by all IncitationFriendItemBinding
		/// objects. It casts its arguments to IncitationFacebookFriendPresenter and FacebookFriend.
		/// </summary>
		public virtual void bind<TDataType, TViewType>(global::System.Type dataType, global::System.Type viewType) {
			this._dataTypeToViewType.h.@set(global::Type.getClassName(dataType), ((object) (viewType) ));
			global::haxe.ds.StringMap<object> bindings = this._dataViewBinding.h;
			string className = global::Type.getClassName(dataType);
			global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_bind_206__Fun binder;
			if (global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_bind_206__Fun.__hx_current != null) {
				binder = global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_bind_206__Fun.__hx_current;
			}
			else {
				binder = new global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_bind_206__Fun();
				global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding_bind_206__Fun.__hx_current = binder;
			}
			
			bindings.@set(className, ((object) (binder) ));
		}
		
		
	}
}
