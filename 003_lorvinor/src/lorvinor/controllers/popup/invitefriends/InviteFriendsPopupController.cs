using haxe.lang;
using lorvinor.facebook;
namespace lorvinor.controllers.popup.invitefriends {
	/// <summary>
	/// The friend picker: keeps which friends are selected, filters the list by the search text,
	/// and emits friendsSelected with the selected friends when the player presses invite. The
	/// popup ends when the player closes it.
	/// </summary>
	public class InviteFriendsPopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.invitefriends.InviteFriendsPopup> {
		public InviteFriendsPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.ABTestProvider abTestProvider) : base(game, uiFactory) {
			this._abTestProvider = abTestProvider;
			this.friendsSelected = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this._friends = new global::Array<object>();
			this._searchText = "";
		}
		
		public momo.signals.SignalBase1<object> friendsSelected;
		
		public global::Array<object> _friends;
		
		public int _total;
		
		public string _searchText;
		
		public global::lorvinor.data.providers.ABTestProvider _abTestProvider;
		
		/// <summary>
		/// The base popup has no scene: the A/B test picks the incentivised picker or the simple one.
		/// </summary>
		public override global::lorvinor.presenters.invitefriends.InviteFriendsPopup createPopupInstance() {
			if (this._abTestProvider.isFbIncentInvite()) {
				return this._uiFactory.createAndInitialize<global::lorvinor.presenters.invitefriends.IncitationInviteFriendsPopup>(typeof(global::lorvinor.presenters.invitefriends.IncitationInviteFriendsPopup));
			}
			
			return this._uiFactory.createAndInitialize<global::lorvinor.presenters.invitefriends.SimpleInviteFriendsPopup>(typeof(global::lorvinor.presenters.invitefriends.SimpleInviteFriendsPopup));
		}
		
		public override void onInitialize() {
			base.onInitialize();
			this._popup.inviteClicked.@add(new global::haxe.lang.Closure(this, "onInviteClicked", global::haxe.lang.FieldLookup.hash("onInviteClicked")));
			this._popup.selectAllClicked.@add(new global::haxe.lang.Closure(this, "onSelectAllClicked", global::haxe.lang.FieldLookup.hash("onSelectAllClicked")));
			this._popup.selectNoneClicked.@add(new global::haxe.lang.Closure(this, "onSelectNoneClicked", global::haxe.lang.FieldLookup.hash("onSelectNoneClicked")));
			this._popup.onFriendClicked.@add(new global::haxe.lang.Closure(this, "onFriendClicked", global::haxe.lang.FieldLookup.hash("onFriendClicked")));
			this._popup.searchTextChanged.@add(new global::haxe.lang.Closure(this, "onSearchTextChanged", global::haxe.lang.FieldLookup.hash("onSearchTextChanged")));
		}
		
		/// <summary>
		/// friends are the ones still to invite today, total the count before that filter; the
		/// difference shows as already sent.
		/// </summary>
		public virtual void setupData(global::Array<object> friends, int total, global::haxe.lang.Null<double> reward) {
			this._friends = friends;
			this._total = total;
			this._popup.updateReward(( reward.hasValue ? global::Std.@string(reward.@value) : "" ));
			this.refresh();
		}
		
		public virtual void disable() {
			this._popup.disableInviteButton();
			this._popup.disableSelectButtons();
		}
		
		public virtual void enable() {
			this._popup.enableSelectButtons();
			this.refresh();
		}
		
		/// <summary>
		/// Friends just invited leave the list and count as sent.
		/// </summary>
		public virtual void removeInvitedFriends(global::Array<object> invited) {
			global::Array<object> left = new global::Array<object>();
			for (int i = 0; i < this._friends.length; i++) {
				FacebookFriend friend = ((FacebookFriend) (this._friends[i]) );
				bool wasInvited = false;
				for (int j = 0; j < invited.length; j++) {
					object other = invited[j];
					if (( ( other == friend ) || ( ( other is FacebookFriend ) && string.Equals(((FacebookFriend) (other) ).id, friend.id) ) || string.Equals(global::haxe.lang.Runtime.toString(other), friend.id) )) {
						wasInvited = true;
						break;
					}
				}
				
				if (!wasInvited) {
					left.push(friend);
				}
			}
			
			this._friends = left;
			this.refresh();
		}
		
		public virtual void onInviteClicked() {
			this.friendsSelected.emit(this.getSelected());
		}
		
		public virtual void onSelectAllClicked() {
			this.setAllSelected(true);
		}
		
		public virtual void onSelectNoneClicked() {
			this.setAllSelected(false);
		}
		
		public virtual void onFriendClicked(object friend) {
			((FacebookFriend) (friend) ).selected = !((FacebookFriend) (friend) ).selected;
			this.refresh();
		}
		
		public virtual void onSearchTextChanged(object text) {
			this._searchText = ( (text == null) ? "" : global::haxe.lang.Runtime.toString(text).ToLowerInvariant() );
			this.refresh();
		}
		
		public virtual void setAllSelected(bool selected) {
			for (int i = 0; i < this._friends.length; i++) {
				((FacebookFriend) (this._friends[i]) ).selected = selected;
			}
			
			this.refresh();
		}
		
		public virtual global::Array<object> getSelected() {
			global::Array<object> selected = new global::Array<object>();
			for (int i = 0; i < this._friends.length; i++) {
				if (((FacebookFriend) (this._friends[i]) ).selected) {
					selected.push(this._friends[i]);
				}
			}
			
			return selected;
		}
		
		/// <summary>
		/// Shows the friends whose name holds the search text, the selected count and the sent count.
		/// </summary>
		public virtual void refresh() {
			global::Array<object> shown = new global::Array<object>();
			for (int i = 0; i < this._friends.length; i++) {
				FacebookFriend friend = ((FacebookFriend) (this._friends[i]) );
				if (( ( this._searchText.Length == 0 ) || ( ( friend.quickSearch != null ) && friend.quickSearch.Contains(this._searchText) ) )) {
					shown.push(friend);
				}
			}
			
			this._popup.set_friends(shown);
			this._popup.updateSelectionCount(this.getSelected().length);
			this._popup.updateSentCount(( this._total - this._friends.length ), this._total);
		}
	}
}
