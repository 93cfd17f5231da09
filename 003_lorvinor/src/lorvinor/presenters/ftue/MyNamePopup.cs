/*
 * Provides the name-entry popup of the FTUE. The field's preset text becomes a watermark, Done
 * stays disabled while the field is empty, and the popup closes with the entered name as its
 * string result. A HideInputBehavior built on the platform soft input and a ReverseArabicBehavior
 * sharing _rightLanguageText are attached to the field once and disposed with the popup. Until the
 * field accepts a synthesized tap, Draw sends one each frame, so the field takes focus without the
 * user touching it.
 */
using Evtero;
using Evtero.Components;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Graphics;
using Evtero.Input;
using Evtero.Models;
using Evtero.Platform;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor.log;
using lorvinor.presenters.popup;
using lorvinor.sound;
using lorvinor.utils;
using sydenor.common.network;
using sydenor.common.ui.controls;
using Autofac;
using Evtero.Content;
using System;

namespace lorvinor.presenters.ftue
{
	/// <summary>
	/// The generic argument is the result type handed to doClose: the entered name.
	/// </summary>
	public class MyNamePopup : BasePopup<string>
	{
		public MyNamePopup(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, lorvinor.sound.SoundController soundController):base(rootSceneObject, contentManager, soundController){
			unchecked
			{
				this._rightLanguageText = new lorvinor.utils.RightLanguageText();
			}
		}
		
		
		/// <summary>
		/// Shared with ReverseArabicBehavior; onDone reads the result from here rather than from
		/// the field's EditedLine.
		/// </summary>
		public lorvinor.utils.RightLanguageText _rightLanguageText;
		
		
		public lorvinor.ui.controls.HideInputBehavior _hideInputBehavior;
		
		
		public lorvinor.ui.controls.ReverseArabicBehavior _arabicInputBehavior;
		
		
		/// <summary>
		/// Set on each show; Draw clears it once the name field accepts the synthesized touch.
		/// </summary>
		public bool _autoShowKeyboard;
		
		
		public override  void onShow(){
			base.onShow();
			this.initNameFieldBehaviour();
		}
		
		
		/// <summary>
		/// Runs on every onShow. The scene's text is copied into the watermark before the field is
		/// cleared, so these two steps must keep their order.
		/// </summary>
		public virtual  void initNameFieldBehaviour(){
			unchecked
			{
				this._btnDone.Clicked += new global::System.Action(this.onDone);
				{
					global::Evtero.Utils.EditedLine editedLine = this._name.EditedLine;
					editedLine.Watermark = this._name.EditedLine.Text;
				}
				this._name.EditedLine.Text = string.Empty;
				this._name.EditedLine.Mode = global::Evtero.Utils.EditedLineMode.TtfMode;
				this._name.EditedLine.TextChanged += new global::System.Action<string>(new global::lorvinor.presenters.ftue.MyNamePopupNameChangedFunction(this).Delegate);
				// Both behaviors are created only when absent, so later shows reuse them.
				if ((this._hideInputBehavior == null)) {
					global::Evtero.Game game = this._sceneObject.Game;
					global::Evtero.Platform.IPlatform platform = game.Platform;
					global::Evtero.Input.ISoftInput softInput = platform.SoftInput;
					this._hideInputBehavior = new global::lorvinor.ui.controls.HideInputBehavior(softInput);
					this._hideInputBehavior.attachTo(this._name);
				}
				if ((this._arabicInputBehavior == null)) {
					this._arabicInputBehavior = new global::lorvinor.ui.controls.ReverseArabicBehavior(this._rightLanguageText);
					this._arabicInputBehavior.attachTo(this._name);
				}
				this._autoShowKeyboard = true;
				this.changeButtonState();
			}
		}
		
		
		/// <summary>
		/// World parameters are recalculated before reading the position so the tap lands on the
		/// field's current place. Example: a world position of (120.7, 40.2) truncates to (120,
		/// 40), and the touch goes to (121, 41).
		/// </summary>
		public override  void Draw(Evtero.GameTime time, Evtero.Graphics.RenderSupport renderSupport){
			base.Draw(time, renderSupport);
			if (this._autoShowKeyboard) {
				global::Evtero.Models.TransformModel transformModel = ((global::Evtero.Scene.V3.AbstractNode) (this._name) ).TransformModel;
				transformModel.CalculateWorldParams();
				int deltaX = (int) ((global::Evtero.Scene.V3.AbstractNode) (this._name) ).TransformModel.WorldPosition.X;
				int deltaY = (int) ((global::Evtero.Scene.V3.AbstractNode) (this._name) ).TransformModel.WorldPosition.Y;
				global::Evtero.Point point = new global::Evtero.Point(deltaX + 1, deltaY + 1);
				global::Evtero.Events.UpEvent upEvent = new global::Evtero.Events.UpEvent(new global::Evtero.Input.Touch(point, 0L), new global::Evtero.Input.Touch(point, 0L));
				global::Evtero.Scene.V3.AbstractNode root = ((global::Evtero.Scene.V3.AbstractNode) (this._name) ).Root;
				root.SendEvent(((global::Evtero.Events.Event) (upEvent) ));
				// Stays true, and the tap is retried next frame, unless the field itself became
				// the accepter.
				this._autoShowKeyboard = !((object)(upEvent.Accepter) == (object)(this._name));
			}
		}
		
		
		/// <summary>
		/// Closes with the string kept by _rightLanguageText, the text the Arabic behavior works
		/// on.
		/// </summary>
		public virtual  void onDone(){
			this.doClose(this._rightLanguageText.toOriginalString());
		}
		
		
		public virtual  void onNameTextChanged(string text){
			this.changeButtonState();
		}
		
		
		/// <summary>
		/// Null or empty text disables Done. The matching "dis" or "up" state event keeps the
		/// button's look in step with Disabled.
		/// </summary>
		public virtual  void changeButtonState(){
			unchecked
			{
				string text = this._name.EditedLine.Text;
				this._btnDone.Disabled = text == null || text.Length == 0;
				if (this._btnDone.Disabled) {
					this.btnDone_Dis();
				}
				else {
					this.btnDone_Up();
				}
			}
		}
		
		
		/// <summary>
		/// Cleanup happens only on the first dispose, and each behavior is nulled after disposing
		/// so it is not disposed twice.
		/// </summary>
		protected override void Dispose(bool disposing){
			if ((!base.IsDisposed)) {
				this._btnDone.Clicked -= new global::System.Action(this.onDone);
				if ((this._hideInputBehavior != null)) {
					this._hideInputBehavior.Dispose();
					this._hideInputBehavior = default(global::lorvinor.ui.controls.HideInputBehavior);
				}
				if ((this._arabicInputBehavior != null)) {
					this._arabicInputBehavior.Dispose();
					this._arabicInputBehavior = null;
				}
			}
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// The button and text field are resolved by id before base.initializeComponents runs.
		/// </summary>
		public override  void initializeComponents(){
			unchecked
			{
				this._btnDone = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnDone");
				this._name = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.TtfTextEditNode>("name");
				base.initializeComponents();
			}
		}
		
		
		public virtual  void btnDone_Up(){
			global::Evtero.Fsm.BaseState stateMachine = ((global::Evtero.Scene.V3.ControlNode) (this._btnDone) ).StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("up");
			stateMachine.SendEvent(stateEvent);
		}
		
		
		public virtual  void btnDone_Dis(){
			global::Evtero.Fsm.BaseState stateMachine = ((global::Evtero.Scene.V3.ControlNode) (this._btnDone) ).StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("dis");
			stateMachine.SendEvent(stateEvent);
		}
		
		
		public static new Object __meta__;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnDone;
		
		public global::Evtero.Scene.V3.Widgets.TtfTextEditNode _name;
		/// <summary>
		/// Sets metadata naming the scene asset "Popups/sceneNamePopup.object".
		/// </summary>
		static MyNamePopup(){
			global::lorvinor.presenters.ftue.MyNamePopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/sceneNamePopup.object"})}, new int[]{}, new double[]{})}, new int[]{}, new double[]{});
		}
	}
	
	
	public class MyNamePopupNameChangedFunction : global::haxe.lang.Function
	{
		public MyNamePopupNameChangedFunction(global::lorvinor.presenters.ftue.MyNamePopup popup):base(1, 0){
			unchecked
			{
				this.popup = popup;
			}
		}
		
		
		/// <summary>
		/// Converts the single argument to a string, using the float slot only when the dynamic
		/// slot is undefined.
		/// </summary>
		public override Object __hx_invoke1_o(double __fn_float1, Object __fn_dyn1){
			unchecked
			{
				string text = (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? global::haxe.lang.Runtime.toString((object) __fn_float1) : global::haxe.lang.Runtime.toString(__fn_dyn1);
				this.Delegate(text);
				return default(object);
			}
		}
		
		
		/// <summary>
		/// onNameTextChanged ignores the text and rereads the field.
		/// </summary>
		public void Delegate(string text){
			this.popup.onNameTextChanged(text);
		}
		
		
		public global::lorvinor.presenters.ftue.MyNamePopup popup;
	}
}
