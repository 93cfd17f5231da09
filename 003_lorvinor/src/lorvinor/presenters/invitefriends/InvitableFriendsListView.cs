/*
 * Scrollable two-column list of friends that turns taps into FacebookFriend events. The
 * constructor only stores its inputs and creates an image cache that this view owns. The table
 * itself is built in OnInitialize, so setData, resetPosition and tap handling all need
 * initialization first. setData wraps the friend array in a FriendsListModel, and a tap is mapped
 * back through that model and emitted on onFriendClicked. Scrolling is reported through the
 * onScrollChanged callback, and Dispose undoes the handler hookups and releases the cache, the
 * measuring presenter and the table.
 */
using System;

namespace lorvinor.presenters.invitefriends {
	public class InvitableFriendsListView : global::Evtero.Scene.V3.ContainerNode {
		public InvitableFriendsListView(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::Evtero.Size scrollSize, bool isIncitation, string reward) : base(game,0) {
			unchecked {
				this._reward = string.Empty;
				this._isIncitation = false;
				this.onFriendClicked = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
				this._uiFactory = uiFactory;
				this._scrollSize = scrollSize;
				this._soundController = soundController;
				this._listCache = new global::sydenor.common.ui.controls.WebImageCache(default(global::haxe.lang.Null<int>));
				this._isIncitation = isIncitation;
				this._reward = reward;
			}
		}
		
		
		/// <summary>
		/// Emits the tapped FacebookFriend, or null when the tapped cell holds something else.
		/// </summary>
		public global::momo.signals.SignalBase1<object> onFriendClicked;
		
		/// <summary>
		/// Called with content height and vertical offset on every scroll; it is invoked without a
		/// null check, so it has to be assigned before the list can scroll.
		/// </summary>
		public global::haxe.lang.Function onScrollChanged;
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public global::Evtero.Size _scrollSize;
		
		public global::lorvinor.sound.SoundController _soundController;
		
		public global::momo.widgets.TableNodeWithItemAccess _list;
		
		/// <summary>
		/// Created only to read the row size in initTable, and kept until Dispose.
		/// </summary>
		public global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter _tempItemPresenter;
		
		public global::sydenor.common.ui.controls.IWebImageCache _listCache;
		
		public bool _isIncitation;
		
		public string _reward;
		
		protected override void OnInitialize() {
			base.OnInitialize();
			this.initTable();
			base.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._list) ));
		}
		
		
		public virtual void initTable() {
			global::sydenor.common.ui.modelview.DataViewBindingEx dataViewBinding = null;
			// Incitation mode picks a binding whose rows also show the reward; both bindings share
			// this view's image cache.
			if (this._isIncitation) {
				dataViewBinding = new global::lorvinor.presenters.invitefriends.IncitationFriendItemBinding(this._uiFactory, this._listCache, this._reward);
			}
			else {
				dataViewBinding = new global::lorvinor.presenters.invitefriends.FriendItemBinding(this._uiFactory, this._listCache);
			}
			
			this._list = new global::momo.widgets.TableNodeWithItemAccess(this.Game, ((global::sydenor.common.ui.modelview.DataViewBindingEx) (dataViewBinding) ));
			global::lorvinor.presenters.RestrictedScrollBehavior behaviour = new global::lorvinor.presenters.RestrictedScrollBehavior(((global::Evtero.Scene.V3.ControlNode) (this._list) ).FramePulse, false, true);
			behaviour.Damping = 8F;
			this._list.ScrollBehaviour = ((global::Evtero.Scene.ScrollBehavior) (behaviour) );
			// Fixed item size relies on the default column width and row height set at the end of
			// initTable.
			this._list.set_sizeMode(((global::Evtero.Scene.SizeMode) (global::Evtero.Scene.SizeMode.FixedItemSize) ));
			global::Evtero.Rectangle touchableRect = new global::Evtero.Rectangle(this._scrollSize);
			((global::Evtero.Scene.V3.Widgets.WidgetNode) (this._list) ).TouchableArea = touchableRect;
			global::Evtero.Rectangle boundingRect = new global::Evtero.Rectangle(this._scrollSize);
			((global::Evtero.Scene.V3.AbstractNode) (this._list) ).BoundingRect = boundingRect;
			global::momo.signals.SignalBase1<global::Evtero.MVC.Index> touchSignal = this._list.indexTouchUp;
			global::haxe.lang.Function clickHandler = new global::haxe.lang.Closure(this, "onFriendClick", 672291371);
			// Adds onFriendClick as a listener. The first listener is kept in _singleSlot. On the
			// second, the single slot moves into a new _slots array and the new slot is pushed,
			// leaving two entries. If an array already exists, the slot is just pushed.
			if (touchSignal._slots == null) {
				if (touchSignal._singleSlot == null) {
					touchSignal._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (clickHandler) ), false);
				}
				else {
					touchSignal._slots = new global::Array<object>(new object[]{touchSignal._singleSlot});
					touchSignal._singleSlot = null;
				}
			}
			
			if (touchSignal._slots != null) {
				touchSignal._slots.push(new global::momo.signals.SignalSlot<object>(((object) (clickHandler) ), false));
			}
			
			this._list.Scroll += this.onListScroll;
			// Row size is measured on a SimpleFacebookFriendPresenter even in incitation mode.
			this._tempItemPresenter = this._uiFactory.createAndInitialize<global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter>(typeof(global::lorvinor.presenters.invitefriends.SimpleFacebookFriendPresenter));
			int width = default(int);
			width = this._tempItemPresenter.ItemSize.Width;
			this._list.set_defaultColumnWidth(width);
			int height = default(int);
			height = this._tempItemPresenter.ItemSize.Height;
			this._list.set_defaultRowHeight(height);
		}
		
		
		public virtual void onListScroll(global::Evtero.Vector2D position) {
			int height = default(int);
			height = this._list.ContentSize.Height;
			// Both numbers go through the number slots, with Runtime.undefined marking the object
			// slots as unused.
			this.onScrollChanged.__hx_invoke2_o(((double) (height) ), global::haxe.lang.Runtime.undefined, ((double) (position.Y) ), global::haxe.lang.Runtime.undefined);
		}
		
		
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Removes a closure built from the same target and method name as the one added in
				// initTable.
				this._list.indexTouchUp.@remove((new global::haxe.lang.Closure(this, "onFriendClick", 672291371)));
				this._list.Scroll -= this.onListScroll;
				((global::Evtero.Components.GameComponent) (this._tempItemPresenter) ).Dispose();
				this._listCache.dispose();
				// The field is cleared after disposal because this view owns the cache.
				this._listCache = default(global::sydenor.common.ui.controls.IWebImageCache);
				base.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._list) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			}
			
			base.Dispose(disposing);
		}
		
		
		public virtual void setData(global::Array friendsData) {
			global::Array dataToSet = friendsData;
			// With more than 6 friends, two placeholder FacebookFriend entries with id "-1" are
			// appended. For example, 7 friends become 9 items laid out in 5 rows.
			if (( ((int) (global::haxe.lang.Runtime.getField_f(friendsData, "length", 520590566, true)) ) > 6 )) {
				dataToSet = ((global::Array) (global::haxe.lang.Runtime.callField(dataToSet, "concat", 1204816148, ((global::Array) (new global::Array<object>(new object[]{new global::Array<object>(new object[]{new global::lorvinor.facebook.FacebookFriend("-1", "empty", "empty", string.Empty), new global::lorvinor.facebook.FacebookFriend("-1", "empty", "empty", string.Empty)})})) ))) );
			}
			
			this._list.set_dataModel(new global::lorvinor.presenters.invitefriends.FriendsListModel(dataToSet));
			// Emptiness is judged on the caller's array, before any padding; an empty list is
			// disabled.
			bool isEmpty = ( ((int) (global::haxe.lang.Runtime.getField_f(friendsData, "length", 520590566, true)) ) == 0 );
			((global::Evtero.Scene.V3.Widgets.WidgetNode) (this._list) ).Disabled = isEmpty;
		}
		
		
		public virtual void resetPosition() {
			global::Evtero.Vector2D pos = new global::Evtero.Vector2D(0f, 0f);
			this._list.ContentOffset = pos;
		}
		
		
		/// <summary>
		/// Placeholder entries are FacebookFriend too, so tapping one emits it rather than null.
		/// </summary>
		public virtual void onFriendClick(global::Evtero.MVC.Index lineIndex) {
			global::Evtero.MVC.AbstractModel model = this._list.get_dataModel();
			object data = model.Data(lineIndex);
			if (data is global::lorvinor.facebook.FacebookFriend) {
				global::lorvinor.facebook.FacebookFriend friend = ((global::lorvinor.facebook.FacebookFriend) (data) );
				this.onFriendClicked.emit(friend);
			}
			else {
				global::lorvinor.facebook.FacebookFriend noFriend = ((global::lorvinor.facebook.FacebookFriend) (null) );
				this.onFriendClicked.emit(noFriend);
			}
			
		}
		
	}
}
