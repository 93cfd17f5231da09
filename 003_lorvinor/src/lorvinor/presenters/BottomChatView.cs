/*
 * Builds a row of chat-message buttons and reports which one the player taps. The constructor
 * collects buttons with ids "message0", "message1" and so on, and setData labels them from a list
 * of ChatTextDTO. A completed tap plays a click sound and emits messageSelected with the id and
 * text of the entry at the button's index, so button i always stands for entry i. onButtonEvent
 * reads _chatTextData, so it relies on setData having run before. Dispose unsubscribes from every
 * collected button.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
	public class BottomChatView : global::System.IDisposable {
		
		public BottomChatView(global::Evtero.Scene.V3.ContainerNode rootContainer, global::lorvinor.sound.GameTableSounds gameSounds) {
			unchecked {
				this.messageSelected = global::momo.signals._Signal2.Signal2_Impl_._new<int, object>();
				this._gameSounds = gameSounds;
				this._messageButtons = new global::Array<object>();
				// The scan stops at the first id that is not found, so numbering must run without
				// gaps from 0. If message0 to message2 exist and message3 does not, three buttons
				// are kept and any message4 is never seen.
				int btnID = 0;
				global::Evtero.Scene.V3.Widgets.ButtonNode btnNode = this.messageBtnWithId(rootContainer, btnID);
				while (( btnNode != default(global::Evtero.Scene.V3.Widgets.ButtonNode) )) {
					this._messageButtons.push(((object) (btnNode) ));
					btnNode.EventOccured += new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.onButtonEvent);
					btnNode = this.messageBtnWithId(rootContainer, ++btnID);
				}
			}
		}
		
		
		/// <summary>
		/// Appends the number to "message", so 2 becomes "message2". The constructor treats a null
		/// result as the end of the button list.
		/// </summary>
		public virtual global::Evtero.Scene.V3.Widgets.ButtonNode messageBtnWithId(global::Evtero.Scene.V3.ContainerNode btnContainer, int btnId) {
			unchecked {
				string btnIdsStr = global::haxe.lang.Runtime.concat("message", global::haxe.lang.Runtime.toString(((object) (btnId) )));
				global::Evtero.Scene.V3.Widgets.ButtonNode btnNode = ((global::Evtero.Scene.V3.AbstractNode) (btnContainer) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>(btnIdsStr);
				return btnNode;
			}
		}
		
		
		/// <summary>
		/// Only UpEvent is handled. A tap counts only when both the UpTouch location and the Touch
		/// location fall inside the button; the second check is skipped once the first fails.
		/// </summary>
		public virtual void onButtonEvent(global::Evtero.Scene.V3.ContainerNode sender, global::Evtero.Events.Event @event) {
			unchecked {
				if (@event is global::Evtero.Events.UpEvent) {
					global::Evtero.Events.UpEvent up = ((global::Evtero.Events.UpEvent) (@event) );
					global::Evtero.Scene.V3.Widgets.ButtonNode btn = null;
					btn = ((global::Evtero.Scene.V3.Widgets.ButtonNode) ((object) (sender) ));
					bool isUp = false;
					global::Evtero.Point p = default(global::Evtero.Point);
					global::Evtero.Input.Touch t = up.UpTouch;
					p = t.Location;
					isUp = btn.IsInPoint(p);
					bool isDown = false;
					if (isUp) {
						global::Evtero.Point p1 = default(global::Evtero.Point);
						global::Evtero.Input.Touch t1 = up.Touch;
						p1 = t1.Location;
						isDown = btn.IsInPoint(p1);
					}
					bool isTouch = ( isUp && isDown );
					if (isTouch) {
						// The click sound plays before the index check, so a button with no
						// matching data still sounds but emits nothing.
						this._gameSounds.playSound("chatButtonClicked", default(global::haxe.lang.Null<bool>));
						// The button's position in _messageButtons picks the chat entry. For
						// example, the third button (index 2) emits entry 2 if the data holds at
						// least three items.
						int texId = this._messageButtons.indexOf(((object) (btn) ), default(global::haxe.lang.Null<int>));
						if (( texId < this._chatTextData.length )) {
							global::lorvinor.data.dto.ChatTextDTO texData = ((global::lorvinor.data.dto.ChatTextDTO) (this._chatTextData[texId]) );
							this.messageSelected.emit(texData.id, ((object) (texData.text) ));
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Buttons are relabeled by index. Entries beyond the button count are ignored, and buttons
		/// past the data length keep their earlier text. Each button must contain a child node with
		/// the id "txt".
		/// </summary>
		public virtual void setData(global::Array<object> chatTexts) {
			unchecked {
				this._chatTextData = chatTexts;
				int index = 0;
				int count = this._messageButtons.length;
				while (( index < count )) {
					int i = index++;
					if (( i < this._chatTextData.length )) {
						global::lorvinor.data.dto.ChatTextDTO t = ((global::lorvinor.data.dto.ChatTextDTO) (this._chatTextData[i]) );
						global::Evtero.Scene.V3.Widgets.ButtonNode b = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (this._messageButtons[i]) );
						global::Evtero.Scene.V3.BitmapTextNode txt = ((global::Evtero.Scene.V3.AbstractNode) (b) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt");
						((global::Evtero.Scene.V3.TextRendererNode) (txt) ).EditedLine.Text = t.text;
					}
				}
			}
		}
		
		
		public virtual void Dispose() {
			unchecked {
				{
					int index = 0;
					global::Array<object> buttons = this._messageButtons;
					while (( index < buttons.length )) {
						global::Evtero.Scene.V3.Widgets.ButtonNode btnNode = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (buttons[index]) );
						++index;
						// A freshly created delegate removes the earlier subscription because
						// delegates compare equal by target and method.
						btnNode.EventOccured -= new global::System.Action<global::Evtero.Scene.V3.ContainerNode, global::Evtero.Events.Event>(this.onButtonEvent);
					}
				}
			}
		}
		
		
		public global::Array<object> _messageButtons;
		
		/// <summary>
		/// This list is stored as it is passed, with no copy. Index i matches _messageButtons[i].
		/// </summary>
		public global::Array<object> _chatTextData;
		
		public global::lorvinor.sound.GameTableSounds _gameSounds;
		
		public global::momo.signals.SignalBase2<int, object> messageSelected;
	}
}
