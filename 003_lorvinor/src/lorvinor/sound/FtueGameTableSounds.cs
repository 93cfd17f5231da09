/*
 * Loads the first-time-user intro's sounds into a map keyed by name and plays them by name.
 * initializeComponents creates _soundMap and registers ten container ids through initSound, which
 * resolves each id through getSoundNode to the first sound player found under it. playSound looks
 * the name up and plays the stored player. When the name was never registered it adds a line to
 * the shared PFLog.LOGS list instead of throwing.
 */
using haxe.lang;
using System;

namespace lorvinor.sound {
public class FtueGameTableSounds : global::sydenor.common.ui.UIControl {
		public static global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> getFirstSound(global::Evtero.Scene.V3.ContainerNode container) {
			return global::lorvinor.sound.GameTableSounds.getFirstSound(container);
		}
		

		public FtueGameTableSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager)
			: base(rootSceneObject, contentManager) {
		}
		
		static FtueGameTableSounds() {
			DynamicObject _hx_1 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"FtueIntro/soundsFtue.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.FtueGameTableSounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{_hx_1}, new int[]{}, new double[]{});
		}
		
		public override void initializeComponents() {
			// Each call creates a fresh map, dropping anything registered before; calling
			// initSound with a name already present overwrites its entry.
			this._soundMap = new global::haxe.ds.StringMap<object>();
			this.initSound("handAppearing");
			this.initSound("actionButtonAppear");
			this.initSound("cellLeaving");
			this.initSound("leagueIconEnters");
			this.initSound("shinePass");
			this.initSound("scrolingTargetList");
			this.initSound("youText");
			this.initSound("userCellEnters");
			this.initSound("clickingHand");
			this.initSound("releasingHand");
		}
		
		
		public virtual void initSound(string soundName) {
			global::Evtero.Scene.V3.SoundPlayerNode sound = this.getSoundNode(soundName);
			this._soundMap.set(soundName, sound);
		}
		
		
		/// <summary>
		/// A missing container is reported through addLog. A container without any sound player
		/// makes the [0] index throw ArgumentOutOfRangeException.
		/// </summary>
		public virtual global::Evtero.Scene.V3.SoundPlayerNode getSoundNode(string soundName) {
			global::Evtero.Scene.V3.ContainerNode soundObject = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>(soundName);
			if (( soundObject is null )) {
				global::lorvinor.sound.FtueGameTableSounds.addLog(("Can`t find sound " + soundName));
			}
			return global::lorvinor.sound.FtueGameTableSounds.getFirstSound(soundObject)[0];
		}
		
		
		/// <summary>
		/// Unregistered names are logged rather than thrown, so a misspelled name shows up only in
		/// PFLog.LOGS.
		/// </summary>
		public virtual void playSound(string soundName) {
			if (this._soundMap.exists(soundName)) {
				global::Evtero.Scene.V3.SoundPlayerNode sound = ((global::Evtero.Scene.V3.SoundPlayerNode) (this._soundMap.get(soundName).value) );
				sound.Play();
			} else {
				global::lorvinor.sound.FtueGameTableSounds.addLog(("Can find " + soundName));
			}
		}
		
		
		/// <summary>
		/// Adds the "[TalleNo] " prefix and limits growth of the shared list: when a push takes it
		/// above 150, shift removes the oldest entry, so a list of 150 entries plus one new message
		/// is left at 150.
		/// </summary>
		private static void addLog(string text) {
			string message = ("[TalleNo] " + text);
			global::lorvinor.log.PFLog.LOGS.push(message);
			if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
		}
		
		
		public global::haxe.ds.StringMap<object> _soundMap;
		
		public static object __meta__;
		
	}
}
