/*
 * Adapts the abstract InviteFriendsPopup to one scene layout by finding its named nodes and
 * mirroring enable, disable and keyboard changes into their visual states. initializeComponents
 * looks up each node by id and stores it in a field, and the get overrides hand those fields to
 * the base class. The enable, disable and keyboard overrides send string events such as "up",
 * "dis", "selected" and "unselected" to the matching node's state machine. createFriendsListView
 * reads _itemsList through getListContainer, so it only works after initializeComponents has
 * assigned that field.
 */
namespace lorvinor.presenters.invitefriends {
	public class SimpleInviteFriendsPopup : InviteFriendsPopup {
		/// <summary>
		/// Stores a nested dynamic metadata object whose inner array holds the scene asset path
		/// "Popups/InviteFriends/sceneInviteFriends0_3x2.object". The integer keys are passed
		/// through unchanged and must stay as they are for whatever reads __meta__.
		/// </summary>
		static SimpleInviteFriendsPopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/InviteFriends/sceneInviteFriends0_3x2.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.invitefriends.SimpleInviteFriendsPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		public SimpleInviteFriendsPopup(Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, uiFactory, soundController) {
		}
		/// <summary>
		/// Assigned once, in the static constructor, before any instance is created.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// These node fields stay null until initializeComponents runs.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _itemsList;
		public global::Evtero.Scene.V3.Widgets.WidgetNode _btnHeader;
		public global::Evtero.Scene.V3.Widgets.WidgetNode _btnBottom;
		public global::Evtero.Scene.V3.ControlNode _inputBg;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSelectAll;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSelectNone;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSend;
		public global::Evtero.Scene.V3.Widgets.TtfTextEditNode _txtName;
		public global::Evtero.Scene.V3.BitmapTextNode _txtSelected;
		public global::Evtero.Scene.V3.BitmapTextNode _txtSent;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _scroll;
		public global::Evtero.Scene.V3.BitmapTextNode _btnName;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnScroll;
		/// <summary>
		/// Sizes the list view to the list container's bounding rectangle: a container 600 wide and
		/// 400 high yields a 600 by 400 list. The list view also receives the popup's factory,
		/// sound controller, a false flag and the current _reward.
		/// </summary>
		public override InvitableFriendsListView createFriendsListView() {
			Evtero.Game g = this.Game;
			Evtero.Size listSize = default(Evtero.Size);
			global::Evtero.Rectangle listBounds = default(Evtero.Rectangle);
			Evtero.Scene.V3.ControlNode listContainer = this.getListContainer();
			listBounds = ((Evtero.Scene.V3.AbstractNode) (listContainer) ).BoundingRect;
			listSize = listBounds.Size;
			return new global::lorvinor.presenters.invitefriends.InvitableFriendsListView(g, this._uiFactory, this._soundController, listSize, false, this._reward);
		}
		public override global::Evtero.Scene.V3.Widgets.TtfTextEditNode getSearchField() {
			return this._txtName;
		}
		public override global::Evtero.Scene.V3.ControlNode getListContainer() {
			return this._itemsList;
		}
		public override global::Evtero.Scene.V3.Widgets.ButtonNode getCloseButton() {
			return this._closeBtn;
		}
		public override global::Evtero.Scene.V3.Widgets.ButtonNode getNoneButton() {
			return this._btnSelectNone;
		}
		public override global::Evtero.Scene.V3.Widgets.ButtonNode getAllButton() {
			return this._btnSelectAll;
		}
		public override global::Evtero.Scene.V3.Widgets.ProgressBarNode getProgress() {
			return this._scroll;
		}
		public override global::Evtero.Scene.V3.BitmapTextNode getSelectedField() {
			return this._txtSelected;
		}
		public override global::Evtero.Scene.V3.BitmapTextNode getSentCountField() {
			return this._txtSent;
		}
		/// <summary>
		/// The base handling runs first, then the input background switches to its "selected" look.
		/// </summary>
		public override  void onKeyboardShow() {
			base.onKeyboardShow();
			this.inputBg_Selected();
		}
		/// <summary>
		/// This override does not call the base method; it only returns the input background to
		/// "unselected".
		/// </summary>
		public override  void onKeyboardHide() {
			this.inputBg_Unselected();
		}
		public override global::Evtero.Scene.V3.Widgets.ButtonNode getInviteButton() {
			return this._btnSend;
		}
		/// <summary>
		/// The base method runs before the "dis" event, so the send button's visual state follows
		/// whatever the base class changed.
		/// </summary>
		public override  void disableInviteButton() {
			base.disableInviteButton();
			this.btnSend_Dis();
		}
		public override  void enableInviteButton() {
			base.enableInviteButton();
			this.btnSend_Up();
		}
		/// <summary>
		/// Both select buttons always change state together, so they never show different enabled
		/// looks.
		/// </summary>
		public override  void disableSelectButtons() {
			base.disableSelectButtons();
			this.btnSelectAll_Dis();
			this.btnSelectNone_Dis();
		}
		public override  void enableSelectButtons() {
			base.enableSelectButtons();
			this.btnSelectAll_Up();
			this.btnSelectNone_Up();
		}
		/// <summary>
		/// The lookups need ordering: _btnName is searched inside _btnSend and _btnScroll inside
		/// _scroll, so those parents must be found first. base.initializeComponents runs only after
		/// every field is assigned, so any call it makes to the get overrides returns the found
		/// nodes.
		/// </summary>
		public override  void initializeComponents() {
			this._itemsList = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("itemsList")) );
			this._btnHeader = ((global::Evtero.Scene.V3.Widgets.WidgetNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.WidgetNode>("btnHeader")) );
			this._btnBottom = ((global::Evtero.Scene.V3.Widgets.WidgetNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.WidgetNode>("btnBottom")) );
			this._inputBg = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("inputBg")) );
			this._btnSelectAll = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSelectAll")) );
			this._btnSelectNone = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSelectNone")) );
			this._btnSend = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSend")) );
			this._txtName = ((global::Evtero.Scene.V3.Widgets.TtfTextEditNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.TtfTextEditNode>("txtName")) );
			this._txtSelected = ((global::Evtero.Scene.V3.BitmapTextNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtSelected")) );
			this._txtSent = ((global::Evtero.Scene.V3.BitmapTextNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtSent")) );
			// The id is "CloseBtn" with a capital C, unlike the other ids, and must match the
			// scene's node id exactly.
			this._closeBtn = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("CloseBtn")) );
			this._scroll = ((global::Evtero.Scene.V3.Widgets.ProgressBarNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("scroll")) );
			this._btnName = ((global::Evtero.Scene.V3.BitmapTextNode) (this._btnSend.FindById<global::Evtero.Scene.V3.BitmapTextNode>("btnName")) );
			this._btnScroll = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._scroll.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnScroll")) );
			base.initializeComponents();
		}
		/// <summary>
		/// Each of these helpers builds a ParamEvent from one fixed string and sends it to that
		/// node's state machine. The string is the only thing that differs between the "up", "dis",
		/// "selected" and "unselected" variants.
		/// </summary>
		public virtual  void inputBg_Unselected() {
			global::Evtero.Fsm.BaseState stateMachine = this._inputBg.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("unselected");
			stateMachine.SendEvent(ev);
		}
		public virtual  void inputBg_Selected() {
			global::Evtero.Fsm.BaseState stateMachine = this._inputBg.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("selected");
			stateMachine.SendEvent(ev);
		}
		public virtual  void btnSelectAll_Up() {
			global::Evtero.Fsm.BaseState stateMachine = this._btnSelectAll.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("up");
			stateMachine.SendEvent(ev);
		}
		public virtual  void btnSelectAll_Dis() {
			global::Evtero.Fsm.BaseState stateMachine = this._btnSelectAll.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("dis");
			stateMachine.SendEvent(ev);
		}
		public virtual  void btnSelectNone_Up() {
			global::Evtero.Fsm.BaseState stateMachine = this._btnSelectNone.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("up");
			stateMachine.SendEvent(ev);
		}
		public virtual  void btnSelectNone_Dis() {
			global::Evtero.Fsm.BaseState stateMachine = this._btnSelectNone.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("dis");
			stateMachine.SendEvent(ev);
		}
		public virtual  void btnSend_Up() {
			global::Evtero.Fsm.BaseState stateMachine = this._btnSend.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("up");
			stateMachine.SendEvent(ev);
		}
		public virtual  void btnSend_Dis() {
			global::Evtero.Fsm.BaseState stateMachine = this._btnSend.StateMachine;
			global::Evtero.Events.Event ev = new Evtero.Events.ParamEvent<string>("dis");
			stateMachine.SendEvent(ev);
		}
	}
}
