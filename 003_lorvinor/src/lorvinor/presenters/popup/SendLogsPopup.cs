/*
 * Uses the shared generic popup scene with a single OK button and reports its click through the
 * actionButtonClicked signal. The close button is wired to onClose. getDrawOrder returns a fixed
 * value instead of one computed by the base class.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.popup {
	public class SendLogsPopup : global::lorvinor.presenters.SystemPopup {
		
		public static object __meta__;
		
		static SendLogsPopup() {
			global::Array<object> scenePaths = new global::Array<object>(new object[]{"CommonPopups/sceneGenericPopup.object"});
			object typeMeta = new global::haxe.lang.DynamicObject(new int[]{((int) (68505250) )}, new object[]{scenePaths}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.SendLogsPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{((int) (5541879) )}, new object[]{typeMeta}, new int[]{}, new double[]{});
		}
		
		
		public SendLogsPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			unchecked {
				this.actionButtonClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
			}
		}
		
		
		public global::momo.signals.SignalBase0 actionButtonClicked;
		
		public override int getDrawOrder() {
			unchecked {
				// This constant draw order does not depend on the base class's value.
				return ((int) (100000) );
			}
		}
		
		
		/// <summary>
		/// base.setupButtons is not called. The one-button layout and both handlers are wired here
		/// directly, and the only label set is "OK".
		/// </summary>
		public override void setupButtons() {
			unchecked {
				this.btnContainer_OneBtn();
				this._closeBtn.Clicked += new global::System.Action(this.onClose);
				this._btn1.Clicked += new global::System.Action(this.onFirstAction);
				((global::Evtero.Scene.V3.TextRendererNode) (this._btn1btnName) ).EditedLine.Text = "OK";
			}
		}
		
		
		/// <summary>
		/// Only emits the signal. Anything that should follow the click must be done by its
		/// listeners.
		/// </summary>
		public override void onFirstAction() {
			unchecked {
				this.actionButtonClicked.emit();
			}
		}
	}
}
