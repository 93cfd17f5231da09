/*
 * Presents an invite-friends popup on top of the base InviteFriendsPopup by binding this scene's
 * nodes and handing them to the base class. initializeComponents looks up each node by id from
 * _sceneObject into the fields, then runs the base initialization. After that, the getter
 * overrides return those nodes. The enable/disable and keyboard overrides switch a node's visuals
 * by sending a named string event to its state machine. The static constructor stores metadata
 * that carries the scene object path.
 */
using Evtero;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using haxe.lang;
using lorvinor.sound;
using sm.shared;
using System;

namespace lorvinor.presenters.invitefriends {
	public class IncitationInviteFriendsPopup : global::lorvinor.presenters.invitefriends.InviteFriendsPopup {
		
		/// <summary>
		/// Assigned once by the static constructor to nested DynamicObject metadata, which wraps an
		/// array holding the scene object path.
		/// </summary>
		public static object __meta__;
		
		/// <summary>
		/// Every node field below stays null until initializeComponents runs, so the getters and
		/// state helpers depend on it having been called.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _itemsList;
		
		public global::Evtero.Scene.V3.Widgets.WidgetNode _btnHeader;
		
		public global::Evtero.Scene.V3.Widgets.WidgetNode _btnBottom;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtTitleBonus;
		
		public global::Evtero.Scene.V3.ControlNode _inputBg;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSelectAll;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSelectNone;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSend;
		
		public global::Evtero.Scene.V3.Widgets.TtfTextEditNode _txtName;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtSelected;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtSent;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _scroll;
		
		/// <summary>
		/// Looked up inside _btnSend's subtree, not the whole scene, so it can only be bound after
		/// _btnSend is found.
		/// </summary>
		public global::Evtero.Scene.V3.BitmapTextNode _btnName;
		
		/// <summary>
		/// Looked up inside the _scroll progress bar's subtree, so _scroll must be bound first.
		/// </summary>
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnScroll;
		
		public IncitationInviteFriendsPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, uiFactory, soundController) {
		}
		
		/// <summary>
		/// Sizes the list view from the bounding rectangle of getListContainer(), which is
		/// _itemsList. It therefore needs initializeComponents to have run first, or the size
		/// lookup hits a null node. The Game, UI factory, sound controller and current _reward are
		/// passed through, along with the literal true.
		/// </summary>
		public override global::lorvinor.presenters.invitefriends.InvitableFriendsListView createFriendsListView() {
			global::Evtero.Game _g = this.Game;
			global::Evtero.Scene.V3.ControlNode _g2 = this.getListContainer();
			global::Evtero.Size listSize = ((global::Evtero.Scene.V3.AbstractNode)(_g2)).BoundingRect.Size;
			return new global::lorvinor.presenters.invitefriends.InvitableFriendsListView(_g, this._uiFactory, this._soundController, listSize, true, this._reward);
		}
		
		/// <summary>
		/// Lets the base class handle the reward first, then shows it in the title wrapped in
		/// parentheses. For example, reward "50" becomes "(50)".
		/// </summary>
		public override void updateReward(string reward) {
			base.updateReward(reward);
			string newBonusText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("(", reward), ")");
			this._txtTitleBonus.EditedLine.Text = newBonusText;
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
		/// Calls the base handler, then sends "selected" to the input background so it shows focus
		/// while the keyboard is open.
		/// </summary>
		public override void onKeyboardShow() {
			base.onKeyboardShow();
			this.inputBg_Selected();
		}
		
		/// <summary>
		/// Only returns the input background to its unselected look by sending "unselected".
		/// </summary>
		public override void onKeyboardHide() {
			this.inputBg_Unselected();
		}
		
		public override global::Evtero.Scene.V3.Widgets.ButtonNode getInviteButton() {
			return this._btnSend;
		}
		
		/// <summary>
		/// Each enable/disable override calls the base version first, then pushes "up" or "dis"
		/// into the matching buttons' state machines to keep their visuals in step.
		/// </summary>
		public override void disableInviteButton() {
			base.disableInviteButton();
			this.btnSend_Dis();
		}
		
		public override void enableInviteButton() {
			base.enableInviteButton();
			this.btnSend_Up();
		}
		
		public override void disableSelectButtons() {
			base.disableSelectButtons();
			this.btnSelectAll_Dis();
			this.btnSelectNone_Dis();
		}
		
		public override void enableSelectButtons() {
			base.enableSelectButtons();
			this.btnSelectAll_Up();
			this.btnSelectNone_Up();
		}
		
		/// <summary>
		/// Every lookup runs before base.initializeComponents, so by the time base code runs, each
		/// getter override returns its bound node. The order inside matters too: _btnSend and
		/// _scroll must be found before the child lookups that search within them.
		/// </summary>
		public override void initializeComponents() {
			this._itemsList = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("itemsList");
			this._btnHeader = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.WidgetNode>("btnHeader");
			this._btnBottom = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.WidgetNode>("btnBottom");
			this._txtTitleBonus = this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtTitleBonus");
			this._inputBg = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("inputBg");
			this._btnSelectAll = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSelectAll");
			this._btnSelectNone = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSelectNone");
			this._btnSend = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSend");
			this._txtName = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.TtfTextEditNode>("txtName");
			this._txtSelected = this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtSelected");
			this._txtSent = this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtSent");
			this._closeBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("CloseBtn");
			this._scroll = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("scroll");
			// The cast to AbstractNode gives access to FindById scoped to the send button's own
			// children.
			this._btnName = ((global::Evtero.Scene.V3.AbstractNode)(this._btnSend)).FindById<global::Evtero.Scene.V3.BitmapTextNode>("btnName");
			this._btnScroll = ((global::Evtero.Scene.V3.AbstractNode)(this._scroll)).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnScroll");
			base.initializeComponents();
		}
		
		/// <summary>
		/// Each state helper builds a ParamEvent&lt;string&gt; whose name selects the transition.
		/// It then sends it through the node's StateMachine cast to BaseState. The same names
		/// ("up", "dis") are reused across different buttons, because each button has its own
		/// machine.
		/// </summary>
		public virtual void inputBg_Unselected() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("unselected")) );
			((global::Evtero.Fsm.BaseState)(this._inputBg.StateMachine)).SendEvent(@event);
		}
		
		public virtual void inputBg_Selected() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("selected")) );
			((global::Evtero.Fsm.BaseState)(this._inputBg.StateMachine)).SendEvent(@event);
		}
		
		public virtual void btnSelectAll_Up() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("up")) );
			((global::Evtero.Fsm.BaseState)(this._btnSelectAll.StateMachine)).SendEvent(@event);
		}
		
		public virtual void btnSelectAll_Dis() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("dis")) );
			((global::Evtero.Fsm.BaseState)(this._btnSelectAll.StateMachine)).SendEvent(@event);
		}
		
		public virtual void btnSelectNone_Up() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("up")) );
			((global::Evtero.Fsm.BaseState)(this._btnSelectNone.StateMachine)).SendEvent(@event);
		}
		
		public virtual void btnSelectNone_Dis() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("dis")) );
			((global::Evtero.Fsm.BaseState)(this._btnSelectNone.StateMachine)).SendEvent(@event);
		}
		
		public virtual void btnSend_Up() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("up")) );
			((global::Evtero.Fsm.BaseState)(this._btnSend.StateMachine)).SendEvent(@event);
		}
		
		public virtual void btnSend_Dis() {
			global::Evtero.Events.Event @event = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("dis")) );
			((global::Evtero.Fsm.BaseState)(this._btnSend.StateMachine)).SendEvent(@event);
		}
		
		/// <summary>
		/// Runs once per type. It builds an inner DynamicObject holding an array with the scene
		/// object path, then wraps it in an outer DynamicObject stored in __meta__. The integer
		/// keys are used as given.
		/// </summary>
		static IncitationInviteFriendsPopup() {
			object o = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/InviteFriends/sceneInviteFriends1_3x2.object"})}, new int[]{}, new double[]{})) );
			global::lorvinor.presenters.invitefriends.IncitationInviteFriendsPopup.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{o}, new int[]{}, new double[]{})) );
		}
		
	}
}
