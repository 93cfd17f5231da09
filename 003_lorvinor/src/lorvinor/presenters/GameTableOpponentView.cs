/*
 * View for an opponent's seat, built on `GameTableDefaultPlayerView`. `initSubviews` looks up the
 * name text, photo container and invite button, and attaches the invite click handler; `dispose`
 * detaches it again. `setPlayerInfo` shows the model's name after `formatName`. The class
 * overrides the two win sound names, and its flip animation is a "flip" event sent to the photo
 * container.
 */
namespace lorvinor.presenters {
	using System;
	using global::haxe.lang;
	using Evtero;
	using Evtero.Actions;
	using Evtero.Models;
	using Evtero.Scene.V3;
	using Evtero.Scene.V3.Widgets;
	using Evtero.Utils;
	using lorvinor.log;
	using lorvinor.sound;
	using lorvinor.utils;
	using sydenor.common.network;
	using sm.shared;
	public class GameTableOpponentView : lorvinor.presenters.GameTableDefaultPlayerView {
		public    GameTableOpponentView(global::Evtero.Game game, global::Evtero.Scene.V3.ControlNode rootSceneObject, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::sydenor.common.network.WebImageLoader webImageLoader) : base(((global::Evtero.Game) (game) ), ((global::Evtero.Scene.V3.ControlNode) (rootSceneObject) ), ((global::sm.shared.UIFactory) (uiFactory) ), ((global::lorvinor.sound.SoundController) (soundController) ), ((global::sydenor.common.network.WebImageLoader) (webImageLoader) )) {
			((global::Evtero.Utils.EditedLine) (this._playerName.EditedLine)).Text = "";
			// Every call to `formatName` reuses this single `RightLanguageText` instance.
			this._rightLanguageText = new global::lorvinor.utils.RightLanguageText();
		}
		
		
		public  global::Evtero.Scene.V3.TtfTextNode _playerName;
		
		public  global::Evtero.Scene.V3.ControlNode _imageContainer;
		
		public  global::Evtero.Scene.V3.Widgets.ButtonNode _inviteButton;
		
		public  global::lorvinor.utils.RightLanguageText _rightLanguageText;
		
		
		public override void initSubviews(global::Evtero.Scene.V3.ControlNode rootNode) {
			base.initSubviews(rootNode);
			// "player_name" and "photoCont" are looked up under `_rootScene`, while "btnInvite" is
			// looked up under the `rootNode` argument.
			this._playerName = ((global::Evtero.Scene.V3.TtfTextNode) (((global::Evtero.Scene.V3.TtfTextNode) (this._rootScene.FindById<global::Evtero.Scene.V3.TtfTextNode>("player_name"))) )) as global::Evtero.Scene.V3.TtfTextNode;
			this._imageContainer = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.ControlNode) (this._rootScene.FindById<global::Evtero.Scene.V3.ControlNode>("photoCont"))) )) as global::Evtero.Scene.V3.ControlNode;
			this._inviteButton = ((global::Evtero.Scene.V3.Widgets.ButtonNode) (((global::Evtero.Scene.V3.Widgets.ButtonNode) (rootNode.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnInvite"))) )) as global::Evtero.Scene.V3.Widgets.ButtonNode;
			global::Evtero.Scene.V3.Widgets.ButtonNode btn = this._inviteButton;
			// The handler is removed again in `dispose`. Delegates with the same target and method
			// compare equal, so the fresh `Action` created there removes this subscription.
			btn.Clicked += new global::System.Action(this.onAddButtonClicked);
		}
		
		
		public override void setPlayerInfo(int seatId, string name, double id) {
			base.setPlayerInfo(seatId, name, id);
			 // The name shown is read back from the player model after the base update, not taken
			 // from the `name` argument.
			 string user = this.formatName(this.get_playerModel().name);
			((global::Evtero.Utils.EditedLine) (this._playerName.EditedLine)).Text = user;
		}
		
		
		public override string getWinSoundName() {
			return "opponentShowdownWin";
		}
		
		
		public override string getSimpleWinSoundName() {
			return "opponentSimpleWin";
		}
		
		
		public override void disableInviteButton(bool disabled) {
			this._inviteButton.Disabled = disabled;
		}
		
		
		public override void dispose() {
			base.dispose();
			global::Evtero.Scene.V3.Widgets.ButtonNode btn = this._inviteButton;
			// The base class is disposed first, and then the click handler added in `initSubviews`
			// is removed.
			btn.Clicked -= new global::System.Action(this.onAddButtonClicked);
		}
		
		
		public override global::Evtero.Actions.AbstractAction flipAnimation() {
			return global::lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._imageContainer, "flip");
		}
		
		
		/// <summary>
		/// A null name is passed on unchanged. Any other name is upper-cased and cut to 11
		/// characters, for example "Christopher Lee" becomes "CHRISTOPHER". The result then goes
		/// through the shared `RightLanguageText`.
		/// </summary>
		public virtual string formatName(string name) {
			 string user = name;
			if ( ! ( global::System.String.Equals(user, ((string) (default(string)) )) ) ) {
				user = user.ToUpperInvariant();
				if (( user.Length > 11 )) {
					user = global::haxe.lang.StringExt.substr(user, 0, new global::haxe.lang.Null<int>(11, true));
				}
				
			}
			
			return ((string) (((global::lorvinor.utils.RightLanguageText) (this._rightLanguageText.set(user))) .toString()) );
		}
		
		
	}
	
	
}
