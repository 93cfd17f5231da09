/*
 * Presents a transition popup with draw order 2000, whose transition node is opened and closed
 * through its state machine. closeGate and openGate each wrap, in a LazyAction, a function that
 * builds the step sequence. Closing makes btnNoClick visible first, and opening hides it at the
 * end.
 */
using System;

using haxe.lang;

namespace lorvinor.presenters
{
	
	public class GatesPopup : global::lorvinor.presenters.popup.BasePopup<global::Unit>
	{
		/// <summary>
		/// Builds the static __meta__ object, which holds the popup's scene object path string
		/// under a keyed entry.
		/// </summary>
		static GatesPopup()
		{
			object __temp_assetPath532 = default(object);
			object __temp_dynamicObject541 = ((object) (new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{@"Popups/Transition/scenePopupTransition3x2.object"})}, new int[]{}, new double[]{})) );
			__temp_assetPath532 = ((object) (__temp_dynamicObject541) );
			lorvinor.presenters.GatesPopup.__meta__ = ((object) (new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_assetPath532}, new int[]{}, new double[]{})) );
		}
		
		
		/// <summary>
		/// Hides btnNoClick, so the field must already be assigned when the base constructor
		/// returns. closeGate later shows the button and openGate hides it again.
		/// </summary>
		public GatesPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController)
		{
			((global::Evtero.Components.GameComponent) (this._btnNoClick) ).Visible = false;
		}
		
		
		/// <summary>
		/// Passes no explicit order to changeDrawOrder when the popup is shown.
		/// </summary>
		public override void onShow()
		{
			this.changeDrawOrder(default(global::haxe.lang.Null<int>));
		}
		
		
		public override int getDrawOrder()
		{
			return 2000;
		}
		
		
		/// <summary>
		/// Each call creates a new LazyAction and function object, so every returned action is
		/// independent of earlier ones.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction closeGate()
		{
			global::lorvinor.presenters.GatesPopup __temp_me1125 = ((global::lorvinor.presenters.GatesPopup) (this) );
			return new global::momo.ext.actions.LazyAction(new global::lorvinor.presenters.GatesPopup_closeGate_46__Fun(__temp_me1125));
		}
		
		
		public virtual global::momo.ext.actions.LazyAction openGate()
		{
			global::lorvinor.presenters.GatesPopup __temp_me1132 = ((global::lorvinor.presenters.GatesPopup) (this) );
			return new global::momo.ext.actions.LazyAction(new global::lorvinor.presenters.GatesPopup_openGate_60__Fun(__temp_me1132));
		}
		
		
		/// <summary>
		/// Finds transition under the scene, then light and btnNoClick under transition, and only
		/// then runs the base initialization.
		/// </summary>
		public override void initializeComponents()
		{
			this._transition = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>(@"transition")) );
			this._light = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._transition) ).FindById<global::Evtero.Scene.V3.ControlNode>(@"light")) );
			this._btnNoClick = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (((global::Evtero.Scene.V3.AbstractNode) (this._transition) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>(@"btnNoClick")) );
			base.initializeComponents();
		}
		
		
		public static object __meta__;
		
		public global::Evtero.Scene.V3.ControlNode _transition;
		
		public global::Evtero.Scene.V3.ControlNode _light;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnNoClick;
		
	}
}
