/*
 * Drives a popup that lets the player pick friends to invite: a derived class supplies the scene
 * nodes through the null-returning getters and the list view through createFriendsListView, while
 * this class wires them to the public signals. onShow builds the list view, fills it and
 * subscribes buttons, the search field and the soft keyboard. Data arrives through set_friends,
 * updateSelectionCount and updateSentCount, and user actions leave only as signal emissions
 * (friend clicked, select all or none, invite, search text). Dispose removes the subscriptions
 * onShow made, so it expects onShow to have run first.
 */
using System;
using Evtero.Scene.V3;
using Evtero.Content;
using Evtero.Platform;
using Evtero.Input;
using Evtero.Utils;
using Evtero.Scene.V3.Widgets;
using sm.shared;
using momo.signals;
using lorvinor.presenters.popup;
using haxe.lang;
using sydenor.common.ui.controls;
using sydenor.common.network;
using lorvinor.sound;

namespace lorvinor.presenters.invitefriends
{
	public class InviteFriendsPopup : BasePopup<Unit>
	{

		public SignalBase1<object> searchTextChanged;

		public SignalBase0 selectNoneClicked;

		public SignalBase0 selectAllClicked;

		public SignalBase0 inviteClicked;

		public SignalBase1<object> onFriendClicked;

		public Array<object> friends;

		public InvitableFriendsListView _friendsListView;

		public UIFactory _uiFactory;

		public SoundController _soundController;

		public lorvinor.ui.controls.HideInputBehavior _hideInput;

		public lorvinor.ui.controls.ReverseArabicBehavior _arabicInputBehavior;

		public string _reward;

		public string _searchText;

		public utils.RightLanguageText _rightLanguageSearchText;

		/// <summary>
		/// The signals are created here and not in onShow, so listeners can subscribe before the
		/// popup is shown.
		/// </summary>
		public InviteFriendsPopup(ContainerNode rootSceneObject, IHierarchicContentManager contentManager, UIFactory uiFactory, SoundController soundController)
            : base(rootSceneObject, contentManager, soundController)
        {
            this._searchText = string.Empty;
            this._reward = string.Empty;
            this.onFriendClicked = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
            this.inviteClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.selectAllClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.selectNoneClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
            this.searchTextChanged = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
            this._uiFactory = uiFactory;
            this._soundController = soundController;
            this._rightLanguageSearchText = new utils.RightLanguageText();
        }

		/// <summary>
		/// Every getter used here must be overridden, because each result is dereferenced at once.
		/// </summary>
		public override void onShow()
		{
			base.onShow();
			ControlNode a = getListContainer();
			this._friendsListView = createFriendsListView();
			{
				SignalBase1<object> d = this._friendsListView.onFriendClicked;
				Function c = new Closure(this, "onFriendClick", 672291371);
				// Adds onFriendClick to the list's signal by hand. With no slots yet it becomes
				// the single slot. If a single slot already exists, that slot is moved into a new
				// array and the new one is pushed after it. If an array already exists, the new
				// slot is simply appended.
				if (d._slots == null)
				{
					if (d._singleSlot == null)
					{
						d._singleSlot = new SignalSlot<object>((object)c, false);
					}
					else
					{
						d._slots = new Array<object>(new object[]{d._singleSlot});
						d._singleSlot = null;
					}
				}

				{
					if (d._slots != null)
					{
						d._slots.push(new SignalSlot<object>((object)c, false));
					}
				}
			}

			SignalBase1<object> b = this._friendsListView.onFriendClicked;
			this._friendsListView.onScrollChanged = new Closure(this, "onScrollChanged", 1184379848);
			a.AddChild(this._friendsListView);
			// Friends assigned before onShow are only held in the field, so they are pushed into
			// the new list view here.
			if (this.friends != null)
			{
				this._friendsListView.setData(this.friends);
			}

			ButtonNode e = this.getCloseButton();
			ButtonNode f = e;
			f.Clicked += onClose;
			this.initSearchFieldBehaviour();
			this.initSelectButtons();
			this.initInviteButton();
			{
				ISoftInput g = null;
				IPlatform h = null;
				Evtero.Game i = this.Game;
				h = i.Platform;
				g = h.SoftInput;
				{
					g.Showing += onKeyboardShow;
				}
			}

			{
				ISoftInput k = null;
				IPlatform l = null;
				Evtero.Game m = this.Game;
				l = m.Platform;
				k = l.SoftInput;
				k.Hiding += onKeyboardHide;
			}
		}

		public override int getDrawOrder()
		{
			return 1100;
		}

		/// <summary>
		/// Called on every assignment of the friend list and refreshes the controls that depend on
		/// it. The None button is shown by default, and the All button replaces it as soon as one
		/// unselected friend is found. An empty list leaves both disabled. For example, three
		/// friends that are all selected keep None visible. The progress bar is shown, and stops
		/// blocking events, only with more than 6 friends.
		/// </summary>
		public virtual Array<object> set_friends(Array<object> value)
		{
			this.friends = value;
			this.showNoneButton();
			if (this.friends.length > 0)
			{
				int a = 0;
				Array<object> b = this.friends;
				while (a < b.length)
				{
					lorvinor.facebook.FacebookFriend c = ((lorvinor.facebook.FacebookFriend)(b[a]));
					a++;
					if (!c.selected)
					{
						this.showAllButton();
						break;
					}
				}

			    this.enableSelectButtons();
			}
			else
			{
				this.disableSelectButtons();
			}

			// The list view exists only after onShow, so this is skipped before then.
			if (this._friendsListView != null)
			{
				this._friendsListView.setData(this.friends);
			}

			ProgressBarNode d = this.getProgress();
			d.Visible = this.friends.length > 6;
			ProgressBarNode e = this.getProgress();
			e.BlockEvents = this.friends.length <= 6;
			return this.friends;
		}

		public virtual void updateReward(string reward)
		{
			this._reward = reward;
		}

		public virtual void resetPosition()
		{
			if (this._friendsListView != null)
			{
				this._friendsListView.resetPosition();
			}
		}

		public virtual void resetSearchFilter()
		{
			EditedLine a = null;
			TtfTextEditNode b = this.getSearchField();
			a = b.EditedLine;
			a.Text = string.Empty;
		}

		/// <summary>
		/// A count of 0 disables the invite button, and any other value enables it.
		/// </summary>
		public virtual void updateSelectionCount(int totalCount)
		{
			BitmapTextNode a = this.getSelectedField();
			string b = Std.@string(totalCount);
			EditedLine c = a.EditedLine;
			c.Text = b;
			string d = b;
			if (totalCount == 0)
			{
				this.disableInviteButton();
			}
			else
			{
				this.enableInviteButton();
			}
		}

		/// <summary>
		/// Formats the sent counter as "invited/total", so 3 and 10 become "3/10".
		/// </summary>
		public virtual void updateSentCount(int invited, int total)
		{
			BitmapTextNode a = this.getSentCountField();
			string b = ((string)(((string)(((string)(Runtime.concat(string.Empty, Runtime.toString(invited)))) + "/")) + Runtime.toString(total)));
			EditedLine c = a.EditedLine;
			c.Text = b;
			string d = b;
		}

		public virtual void disableInviteButton()
		{
			ButtonNode a = this.getInviteButton();
			a.Disabled = true;
		}

		public virtual void enableInviteButton()
		{
			ButtonNode a = this.getInviteButton();
			a.Disabled = false;
		}

		/// <summary>
		/// Maps scroll offset to a progress value by dividing it by the scrollable distance, which
		/// is the content height minus the container's visible height. For example, height 1000,
		/// container 400 and offset 300 give 300 / 600 = 0.5.
		/// </summary>
		public virtual void onScrollChanged(int height, double offset)
		{
			Numeric a = null;
			ProgressBarNode b = this.getProgress();
			a = b.Numeric;
			float c = 0f;
			int d = 0;
			Evtero.Size e = new Evtero.Size();
			Evtero.Rectangle f = new Evtero.Rectangle();
			ControlNode g = this.getListContainer();
			f = g.BoundingRect;
			e = f.Size;
			d = e.Height;
			c = ((float)(offset / ((double)((height - d)))));
			a.Value = c;
		}

		public virtual BitmapTextNode getSelectedField()
		{
			return null;
		}

		public virtual BitmapTextNode getSentCountField()
		{
			return null;
		}

		public virtual ProgressBarNode getProgress()
		{
			return null;
		}

		public virtual void onKeyboardShow()
		{

		}

		public virtual void onKeyboardHide()
		{

		}

		/// <summary>
		/// The text authored in the field becomes its watermark, then the field is cleared so the
		/// watermark shows. The Arabic behaviour shares _rightLanguageSearchText with
		/// onNameTextChangedMobile, which is how the search handler reads the typed text.
		/// </summary>
		public virtual void initSearchFieldBehaviour()
		{
			TtfTextEditNode b = this.getSearchField();
			EditedLine a = null;
			EditedLine c = b.EditedLine;
			string d = null;
			EditedLine e = b.EditedLine;
			d = e.Text;
			EditedLine f = b.EditedLine;
			f.Watermark = d;
			EditedLine g = b.EditedLine;
			g.Text = string.Empty;
			EditedLine h = b.EditedLine;
			h.Mode = EditedLineMode.SYMBOL;
			EditedLine i = b.EditedLine;
			i.TextChanged += onNameTextChanged;
			ISoftInput k = null;
			IPlatform l = null;
			Evtero.Game m = this.Game;
			l = m.Platform;
			k = l.SoftInput;
			lorvinor.ui.controls.HideInputBehavior n = new lorvinor.ui.controls.HideInputBehavior(k);
			this._hideInput = n;
			this._hideInput.attachTo(this.getSearchField());
            lorvinor.ui.controls.ReverseArabicBehavior q = new lorvinor.ui.controls.ReverseArabicBehavior(this._rightLanguageSearchText);
			this._arabicInputBehavior = q;
			this._arabicInputBehavior.attachTo(this.getSearchField());
		}

		/// <summary>
		/// Entries with id "-1" are hidden by SimpleFacebookFriendPresenter.set_data and are never
		/// forwarded here.
		/// </summary>
		public virtual void onFriendClick(lorvinor.facebook.FacebookFriend friend)
		{
			if (!string.Equals(friend.id, "-1"))
			{
				this.onFriendClicked.emit(friend);
			}
		}

		public virtual void initSelectButtons()
		{
			ButtonNode a = this.getNoneButton();
			ButtonNode b = a;
			b.Clicked += onNoneClicked;
			ButtonNode c = this.getAllButton();
			ButtonNode d = c;
			d.Clicked += onAllClicked;
		}

		public virtual void initInviteButton()
		{
			ButtonNode a = this.getInviteButton();
			ButtonNode b = a;
			b.Clicked += onInviteButtonClicked;
		}

		public virtual void showNoneButton()
		{
			ButtonNode a = this.getNoneButton();
			a.Visible = true;
			ButtonNode b = this.getAllButton();
			b.Visible = false;
		}

		public virtual void showAllButton()
		{
			ButtonNode a = this.getAllButton();
			a.Visible = true;
			ButtonNode b = this.getNoneButton();
			b.Visible = false;
		}

		public virtual void disableSelectButtons()
		{
			ButtonNode a = this.getNoneButton();
			a.Disabled = true;
			ButtonNode b = this.getAllButton();
			b.Disabled = true;
		}

		public virtual void enableSelectButtons()
		{
			ButtonNode a = this.getNoneButton();
			a.Disabled = false;
			ButtonNode b = this.getAllButton();
			b.Disabled = false;
		}

		public virtual void onNoneClicked()
		{
			this.selectNoneClicked.emit();
		}

		public virtual void onAllClicked()
		{
			this.selectAllClicked.emit();
		}

		public virtual void onInviteButtonClicked()
		{
			this.inviteClicked.emit();
		}

		public virtual void onNameTextChanged(string text)
		{
			this.onNameTextChangedMobile(text);
		}

		/// <summary>
		/// Ignores the text argument and emits the text kept in the shared RightLanguageText in its
		/// original order. _searchText is updated only after listeners have run.
		/// </summary>
		public virtual void onNameTextChangedMobile(string text)
		{
			this.searchTextChanged.emit(this._rightLanguageSearchText.toOriginalString());
			this._searchText = this._rightLanguageSearchText.toOriginalString();
		}

		public virtual TtfTextEditNode getSearchField()
		{
			return null;
		}

		public virtual InvitableFriendsListView createFriendsListView()
		{
			return null;
		}

		public virtual ControlNode getListContainer()
		{
			return null;
		}

		public virtual ButtonNode getCloseButton()
		{
			return null;
		}

		public virtual ButtonNode getNoneButton()
		{
			return null;
		}

		public virtual ButtonNode getAllButton()
		{
			return null;
		}

		public virtual ButtonNode getInviteButton()
		{
			return null;
		}

        /// <summary>
        /// The IsDisposed guard makes the unsubscription run only once. It calls the getters again,
        /// so they must still return the same nodes at this point.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!base.IsDisposed)
            {
                ButtonNode a = this.getCloseButton();
                a.Clicked -= onClose;
                EditedLine b = null;
                TtfTextEditNode c = this.getSearchField();
                b = c.EditedLine;
                b.TextChanged -= onNameTextChanged;
                ButtonNode d = this.getNoneButton();
                d.Clicked -= onNoneClicked;
                ButtonNode e = this.getAllButton();
                e.Clicked -= onAllClicked;
                SignalBase1<object> f = this._friendsListView.onFriendClicked;
                f.@remove(new Closure(this, "onFriendClick", 672291371));
                this._friendsListView.onScrollChanged = null;
                {
                    ISoftInput g = null;
                    IPlatform h = null;
                    Evtero.Game i = this.Game;
                    h = i.Platform;
                    g = h.SoftInput;
                    g.Showing -= onKeyboardShow;
                }

                {
                    ISoftInput k = null;
                    IPlatform l = null;
                    Evtero.Game m = this.Game;
                    l = m.Platform;
                    k = l.SoftInput;
                    k.Hiding -= onKeyboardHide;
                }

                this._hideInput.Dispose();
                this._arabicInputBehavior.Dispose();
            }

            base.Dispose(disposing);
        }

		/// <summary>
		/// Closes the popup with Unit.NOTHING as its result, since it returns no value.
		/// </summary>
		public virtual void onClose()
		{
			this.doClose(Unit.NOTHING);
		}
	}
}
