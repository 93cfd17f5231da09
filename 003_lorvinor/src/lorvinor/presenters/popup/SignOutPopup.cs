/*
 * Sign-out confirmation built on the shared generic popup scene. The title and message are set in
 * the constructor. setupButtons keeps the base button setup and only renames the two buttons "SIGN
 * OUT" and "CANCEL".
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.popup {
	public class SignOutPopup : global::lorvinor.presenters.SystemPopup {
		
		public static object __meta__;
		
		static SignOutPopup() {
			global::Array<object> scenePaths = new global::Array<object>(new object[]{"CommonPopups/sceneGenericPopup.object"});
			object typeMeta = new global::haxe.lang.DynamicObject(new int[]{((int) (68505250) )}, new object[]{scenePaths}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.SignOutPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{((int) (5541879) )}, new object[]{typeMeta}, new int[]{}, new double[]{});
		}
		
		
		public SignOutPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			unchecked {
				// The last two SystemPopupData arguments are passed as null strings.
				this.setData(new global::lorvinor.presenters.SystemPopupData("Are you sure?", "You\'ll miss out on a lot of very cool stuff", default(string), default(string)));
			}
		}
		
		
		public override void setupButtons() {
			unchecked {
				// The base setup runs first so that the two button text nodes exist when their
				// labels are set.
				base.setupButtons();
				((global::Evtero.Scene.V3.TextRendererNode) (this._btn1btnName) ).EditedLine.Text = "SIGN OUT";
				((global::Evtero.Scene.V3.TextRendererNode) (this._btn2btnName) ).EditedLine.Text = "CANCEL";
			}
		}
	}
}
