/*
 * Shows a room-unlocked popup with one button that closes it. Show and hide sounds come from the
 * RoomUnlockSounds object that SoundController provides. The close handler is attached in onShow,
 * not in the constructor, and Dispose detaches it once unless the popup is already disposed.
 * initializeComponents finds the button inside the "content" control.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters.popup {
	public class RoomUnlockPopup : global::lorvinor.presenters.popup.BasePopup<global::Unit> {
		
		public static object __meta__;
		
		static RoomUnlockPopup() {
			global::Array<object> scenePaths = new global::Array<object>(new object[]{"Popups/RoomUnlocked/sceneRoomUnlocked@.object"});
			object typeMeta = new global::haxe.lang.DynamicObject(new int[]{((int) (68505250) )}, new object[]{scenePaths}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.RoomUnlockPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{((int) (5541879) )}, new object[]{typeMeta}, new int[]{}, new double[]{});
		}
		
		
		public RoomUnlockPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			unchecked {
				this.roomUnlockSounds = soundController.getRoomUnlockSounds();
			}
		}
		
		
		public override void onShow() {
			unchecked {
				base.onShow();
				// Each call to onShow adds one subscription to the button's Clicked event.
				this._btnActions.Clicked += new global::System.Action(this.onCloseClicked);
			}
		}
		
		
		/// <summary>
		/// Closes the popup with no result value.
		/// </summary>
		public virtual void onCloseClicked() {
			unchecked {
				this.doClose(global::Unit.NOTHING);
			}
		}
		
		
		protected override void Dispose(bool disposing) {
			unchecked {
				if (!( this.IsDisposed )) {
					this._btnActions.Clicked -= new global::System.Action(this.onCloseClicked);
				}
				base.Dispose(disposing);
			}
		}
		
		
		/// <summary>
		/// btnActions is looked up under content, so the scene must have that nesting. Both fields
		/// are assigned before base.initializeComponents runs.
		/// </summary>
		public override void initializeComponents() {
			unchecked {
				this._content = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("content");
				this._btnActions = ((global::Evtero.Scene.V3.AbstractNode) (this._content) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnActions");
				base.initializeComponents();
			}
		}
		
		
		public override void playShowSound() {
			unchecked {
				this.roomUnlockSounds.playSound("roomUnlockPopupAppears");
			}
		}
		
		
		public override void playHideSound() {
			unchecked {
				this.roomUnlockSounds.playSound("roomUnlockPopupClose");
			}
		}
		
		
		public global::lorvinor.sound.RoomUnlockSounds roomUnlockSounds;
		
		public global::Evtero.Scene.V3.ControlNode _content;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnActions;
	}
}
