/*
 * Loads the poker table's sounds into a map keyed by container id and plays or stops them by name.
 * initializeComponents creates _soundMap and calls initSound for each id. initSound asks
 * getSoundNode for the first sound player under that container, and getSoundNode uses the static
 * getFirstSound, which the other sound classes in this namespace also call. playSound and
 * stopSound look the name up and do nothing for names that were never registered, so a misspelled
 * name gives silence rather than an error.
 */
using haxe.lang;
using System;

namespace lorvinor.sound {
public class GameTableSounds : global::sydenor.common.ui.UIControl {
		/// <summary>
		/// The sound players under the container, the first one first.
		/// </summary>
		public static global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> getFirstSound(global::Evtero.Scene.V3.ContainerNode container) {
			// A new list is filled on each call, so every caller gets its own list. Callers here
			// index element 0, which throws ArgumentOutOfRangeException when the container holds
			// no sound player.
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> sounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			container.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(sounds);
			return sounds;
		}
		

		public GameTableSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager)
			: base(rootSceneObject, contentManager) {
		}
		
		/// <summary>
		/// __meta__ receives a nested DynamicObject whose inner array holds the single asset path
		/// Sounds/soundsGame.object; the other sound classes here build theirs the same way, each
		/// with its own path.
		/// </summary>
		static GameTableSounds() {
			DynamicObject _hx_1 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/soundsGame.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.GameTableSounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{_hx_1}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Every id in this list must resolve to a container holding a sound player; otherwise
		/// initialization throws at that id and the ids after it are never registered. The order
		/// only sets the order of lookups: listing dealingCard3 before dealingCard2 changes nothing
		/// at play time, because the map is keyed by name.
		/// </summary>
		public override void initializeComponents() {
			this._soundMap = new global::haxe.ds.StringMap<object>();
			this.initSound("playerCardFlip");
			this.initSound("allInAction");
			this.initSound("checkAction");
			this.initSound("foldAction");
			this.initSound("callAction");
			this.initSound("confirmAction");
			this.initSound("chipsWon");
			this.initSound("chipsReturn");
			this.initSound("chipsGatheredToPot");
			this.initSound("placingRaise");
			this.initSound("foldingCards");
			this.initSound("dealingCard1");
			this.initSound("dealingCard3");
			this.initSound("dealingCard2");
			this.initSound("oppShowdownCardFlip");
			this.initSound("communityCardDeal");
			this.initSound("communityCardSpread");
			this.initSound("communityCardFlip");
			this.initSound("handDescription");
			this.initSound("balanceGrowAfterWin");
			this.initSound("opponentShowdownWin");
			this.initSound("opponentSimpleWin");
			this.initSound("playerSimpleWin");
			this.initSound("playerShowdownWin");
			this.initSound("playerIsOffTable");
			this.initSound("orbsBirthFromPlayer");
			this.initSound("orbsAbsorbedInPlayerCell");
			this.initSound("chatButtonClicked");
			this.initSound("sideChatClickedToClose");
			this.initSound("sideChatClickedToOpen");
			this.initSound("chatBubbleAppears");
			this.initSound("raiseBarAppears");
			this.initSound("raiseBarClose");
			this.initSound("raiseBarMove");
			this.initSound("raiseBarMoveToAllin");
			this.initSound("opponentFold");
			this.initSound("opponentRaise");
			this.initSound("opponentCheck");
			this.initSound("opponentCall");
			this.initSound("opponentJoins");
			this.initSound("opponentLeaveTable");
			this.initSound("turnExpire");
			this.initSound("playersTurnAboutToEnd");
			this.initSound("playersTurnToPlay");
			this.initSound("targetlistAppears");
			this.initSound("overtaking");
			this.initSound("cellPopsOutOfTheList");
			this.initSound("cellShinePass");
			this.initSound("cellReturningToList");
			this.initSound("cellFlameAndSparkles");
			this.initSound("cellPositionDigitsSpinToPodium");
			this.initSound("targetListBackgroundGlow");
			this.initSound("targetListBackgroundColorChange");
			this.initSound("changeZone");
			this.initSound("levelBarProgress");
			this.initSound("progressToMax");
			this.initSound("maxHighlighted");
			this.initSound("newLevelNumber");
			this.initSound("handStrengthIncreases");
			this.initSound("handStrengthDecreases");
		}
		
		
		public virtual void initSound(string soundName) {
			global::Evtero.Scene.V3.SoundPlayerNode sound = this.getSoundNode(soundName);
			this._soundMap.set(soundName, sound);
		}
		
		
		public virtual global::Evtero.Scene.V3.SoundPlayerNode getSoundNode(string soundName) {
			// Resolves the id against the root scene object and returns element 0 of the list;
			// unlike FtueGameTableSounds.getSoundNode, it logs nothing when the id is missing.
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_0 = global::lorvinor.sound.GameTableSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>(soundName));
			{
				return _hx_local_0[0];
			}
		}
		
		
		/// <summary>
		/// A null stopFirst becomes false. With stopFirst true the player is stopped before Play is
		/// called, which matters when the same cue is triggered again while it is still sounding.
		/// </summary>
		public virtual void playSound(string soundName, global::haxe.lang.Null<bool> stopFirst) {
			bool _hx_local_0 = !(stopFirst.hasValue) ? ( false ) : ( stopFirst.value );
			stopFirst = new global::haxe.lang.Null<bool>(_hx_local_0, true);
			if (this._soundMap.exists(soundName)) {
				global::Evtero.Scene.V3.SoundPlayerNode sound = ((global::Evtero.Scene.V3.SoundPlayerNode) (this._soundMap.get(soundName).value) );
				if (_hx_local_0) {
					sound.Stop();
				}
				sound.Play();
			}
		}
		
		
		/// <summary>
		/// Names missing from the map are ignored, as in playSound.
		/// </summary>
		public virtual void stopSound(string soundName) {
			if (this._soundMap.exists(soundName)) {
				global::Evtero.Scene.V3.SoundPlayerNode sound = ((global::Evtero.Scene.V3.SoundPlayerNode) (this._soundMap.get(soundName).value) );
				sound.Stop();
			}
		}
		
		
		/// <summary>
		/// Values are stored as object, so playSound and stopSound cast them back to
		/// SoundPlayerNode; any other type put in the map would fail that cast.
		/// </summary>
		public global::haxe.ds.StringMap<object> _soundMap;
		
		public static object __meta__;
		
	}
}
