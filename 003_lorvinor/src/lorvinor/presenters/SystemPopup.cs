/*
 * Shows a generic popup with a close button and two action buttons, built on BasePopup with a
 * SystemPopupResult. The scene is named by __meta__, and nodes are found by id in
 * initializeComponents. The constructor switches the button container to its two-button state and
 * hooks all three buttons. setData fills the title, body text and button labels. Each button
 * closes the popup with its own result code, and Dispose unhooks the handlers.
 */
using Evtero;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using lorvinor.presenters.popup;
using lorvinor.sound;
namespace lorvinor.presenters {
	public class SystemPopup : lorvinor.presenters.popup.BasePopup<lorvinor.presenters.SystemPopupResult> {
		
		static SystemPopup() {
			object sceneMeta = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"CommonPopups/sceneGenericPopup.object"})}, new int[0], new double[0]);
			lorvinor.presenters.SystemPopup.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		public SystemPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			// This runs after the base constructor and uses button fields that are assigned only
			// in initializeComponents.
			this.setupButtons();
		}
		
		
		public override void initializeComponents() {
			this._btnContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("btnContainer");
			this._multilineText = this._sceneObject.FindById<global::Evtero.Scene.V3.MultilineBitmapTextNode>("multilineText");
			this._titleTxt = this._sceneObject.FindById<global::Evtero.Scene.V3.BitmapTextNode>("titleTxt");
			this._closeBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("CloseBtn");
			// The action buttons are looked up inside btnContainer, and each label inside its own
			// button; both labels are named btnName.
			this._btn1 = this._btnContainer.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btn1");
			this._btn2 = this._btnContainer.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btn2");
			this._btn1btnName = this._btn1.FindById<global::Evtero.Scene.V3.BitmapTextNode>("btnName");
			this._btn2btnName = this._btn2.FindById<global::Evtero.Scene.V3.BitmapTextNode>("btnName");
			base.initializeComponents();
		}
		
		
		public virtual void btnContainer_OneBtn() {
			global::Evtero.Fsm.BaseState _g = this._btnContainer.StateMachine;
			// Switches the layout by sending a named event to the container's state machine.
			global::Evtero.Events.Event arg0 = new global::Evtero.Events.ParamEvent<string>("oneBtn");
			_g.SendEvent(arg0);
		}
		
		
		public virtual void btnContainer_TwoBtn() {
			global::Evtero.Fsm.BaseState _g = this._btnContainer.StateMachine;
			global::Evtero.Events.Event arg0 = new global::Evtero.Events.ParamEvent<string>("twoBtn");
			_g.SendEvent(arg0);
		}
		
		
		public virtual void setupButtons() {
			// Two buttons is the default layout; btnContainer_OneBtn can switch it afterwards.
			this.btnContainer_TwoBtn();
			global::Evtero.Scene.V3.Widgets.ButtonNode _this = this._closeBtn;
			_this.Clicked += new global::System.Action(this.onClose);
			global::Evtero.Scene.V3.Widgets.ButtonNode _this1 = this._btn1;
			_this1.Clicked += new global::System.Action(this.onFirstAction);
			global::Evtero.Scene.V3.Widgets.ButtonNode _this2 = this._btn2;
			_this2.Clicked += new global::System.Action(this.onSecondAction);
		}
		
		
		public virtual void setTitle(string text) {
			// The title and button labels are upper-cased with the invariant culture; the body
			// text is not.
			string _g = text.ToUpperInvariant();
			global::Evtero.Scene.V3.TextRendererNode _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._titleTxt) );
			global::Evtero.Utils.EditedLine _this1 = _this.EditedLine;
			_this1.Text = _g;
			string _g1 = _g;
		}
		
		
		public virtual void setContent(string text) {
			global::Evtero.Scene.V3.MultilineTextRendererNode _this = ((global::Evtero.Scene.V3.MultilineTextRendererNode) (this._multilineText) );
			global::Evtero.Renderers.TextBlockRenderer _this1 = _this.TextRenderer;
			_this1.Text = text;
			string _g = text;
		}
		
		
		public virtual void setButton1Title(string name) {
			string _g = name.ToUpperInvariant();
			global::Evtero.Scene.V3.TextRendererNode _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._btn1btnName) );
			global::Evtero.Utils.EditedLine _this1 = _this.EditedLine;
			_this1.Text = _g;
			string _g1 = _g;
		}
		
		
		public virtual void setButton2Title(string name) {
			string _g = name.ToUpperInvariant();
			global::Evtero.Scene.V3.TextRendererNode _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._btn2btnName) );
			global::Evtero.Utils.EditedLine _this1 = _this.EditedLine;
			_this1.Text = _g;
			string _g1 = _g;
		}
		
		
		public virtual void setData(lorvinor.presenters.SystemPopupData data) {
			this.setTitle(data.title);
			this.setContent(data.content);
			// An empty title leaves the button's existing label. Titles must not be null: null is
			// not equal to the empty string, so it would reach ToUpperInvariant and throw
			// NullReferenceException, and data.title is always upper-cased.
			if ((!(global::System.String.Equals(data.button1Title, global::System.String.Empty)))) {
				this.setButton1Title(data.button1Title);
			}
			
			if ((!(global::System.String.Equals(data.button2Title, global::System.String.Empty)))) {
				this.setButton2Title(data.button2Title);
			}
			
		}
		
		
		public virtual void hideCloseButton() {
			global::Evtero.Components.GameComponent _this = ((global::Evtero.Components.GameComponent) (this._closeBtn) );
			// Only hides the close button; its click handler stays subscribed.
			_this.Visible = false;
		}
		
		
		public virtual void onClose() {
			// The result codes are 0 for close, 1 for the first button and 2 for the second.
			lorvinor.presenters.SystemPopupResult result = new lorvinor.presenters.SystemPopupResult(0);
			this.doClose(result);
		}
		
		
		public virtual void onFirstAction() {
			lorvinor.presenters.SystemPopupResult result = new lorvinor.presenters.SystemPopupResult(1);
			this.doClose(result);
		}
		
		
		public virtual void onSecondAction() {
			lorvinor.presenters.SystemPopupResult result = new lorvinor.presenters.SystemPopupResult(2);
			this.doClose(result);
		}
		
		
		protected override void Dispose(bool disposing) {
			// Handlers are removed only while the popup is not yet disposed; base disposal runs in
			// every case.
			if (!( ( ( global::Evtero.Components.GameComponent )this ).IsDisposed )) {
				global::Evtero.Scene.V3.Widgets.ButtonNode _this = this._closeBtn;
				_this.Clicked -= new global::System.Action(this.onClose);
				global::Evtero.Scene.V3.Widgets.ButtonNode _this1 = this._btn1;
				_this1.Clicked -= new global::System.Action(this.onFirstAction);
				global::Evtero.Scene.V3.Widgets.ButtonNode _this2 = this._btn2;
				_this2.Clicked -= new global::System.Action(this.onSecondAction);
			}
			base.Dispose(disposing);
		}
		
		
		public static object __meta__;
		
		public global::Evtero.Scene.V3.ControlNode _btnContainer;
		
		public global::Evtero.Scene.V3.MultilineBitmapTextNode _multilineText;
		
		public global::Evtero.Scene.V3.BitmapTextNode _titleTxt;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btn1;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btn2;
		
		public global::Evtero.Scene.V3.BitmapTextNode _btn1btnName;
		
		public global::Evtero.Scene.V3.BitmapTextNode _btn2btnName;
		
	}
}
