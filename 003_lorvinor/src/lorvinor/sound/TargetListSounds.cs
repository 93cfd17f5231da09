/*
 * Plays named target-list sounds through a lookup table. initializeComponents builds a new map and
 * registers a fixed set of sound ids. For each id, getSoundNode returns the first SoundPlayerNode
 * inside the container with that id. playSound looks a name up in the map and plays that node,
 * stopping it first on request. A static constructor attaches metadata naming the asset.
 */
using System;
using System.Collections.Generic;
using Evtero.Content;
using Evtero.Scene.V3;
using sydenor.common.ui;
using haxe.ds;
using haxe.lang;

namespace lorvinor.sound {
	public class TargetListSounds : UIControl {
		public static object __meta__;
		
		/// <summary>
		/// Maps each sound id to its node, stored as object. The map is filled only in
		/// initializeComponents and read only by playSound.
		/// </summary>
		public StringMap<object> _soundMap;
		
		public TargetListSounds(ContainerNode rootSceneObject, IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) { }
		
		
		/// <summary>
		/// Every call replaces the whole map. If any listed container lacks a SoundPlayerNode,
		/// getSoundNode throws and every id after it stays unregistered.
		/// </summary>
		public override void initializeComponents() {
			this._soundMap = new StringMap<object>();
			this.initSound("targetlistAppears");
			this.initSound("targetListBackgroundGlow");
			this.initSound("targetListBackgroundColorChange");
			this.initSound("cellPopsOutOfTheList");
			this.initSound("cellPpopsOut");
			this.initSound("cellBigPopping");
			this.initSound("cellShinePass");
			this.initSound("shinePass");
			this.initSound("cellFlameAndSparkles");
			this.initSound("cellPositionDigitsSpinToPodium");
			this.initSound("cellPowerAccumulation");
			this.initSound("cellLaunchSparks");
			this.initSound("cellReturningToList");
			this.initSound("overtaking");
			this.initSound("changeZone");
			this.initSound("mainBoosterLights");
			this.initSound("mainBooster");
			this.initSound("crowdCheering");
			this.initSound("scrollDown");
			this.initSound("bluePopupAppears");
			this.initSound("bluePopupChanges");
			this.initSound("bluePopupDisappear");
		}
		
		
		public virtual void initSound(string soundName) {
			SoundPlayerNode soundNode = this.getSoundNode(soundName);
			this._soundMap.@set(soundName, soundNode);
		}
		
		
		/// <summary>
		/// Returns the first SoundPlayerNode in the list filled from the container whose id equals
		/// soundName. An empty list throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual SoundPlayerNode getSoundNode(string soundName) {
			SoundPlayerNode _temp_0 = null;
			List<SoundPlayerNode> _temp_1 = default(List<SoundPlayerNode>);
			ContainerNode _this = this._sceneObject.FindById<ContainerNode>(soundName);
			List<SoundPlayerNode> _g1 = null;
			List<SoundPlayerNode> _g = null;
			_g = new List<SoundPlayerNode>();
			_g1 = _g;
			_this.FindByType<SoundPlayerNode>(_g1);
			List<SoundPlayerNode> _t = default(List<SoundPlayerNode>);
			if (_g1 == null) {
				_t = new List<SoundPlayerNode>();
			}
			else {
				_t = _g1;
			}
			_temp_1 = _t;
			_temp_0 = _temp_1[0];
			return _temp_0;
		}
		
		
		/// <summary>
		/// An absent stopFirst counts as false. A name not in the map is ignored without error.
		/// With stopFirst true, the node is stopped before Play, so a running sound is restarted
		/// rather than layered.
		/// </summary>
		public virtual void playSound(string soundName, Null<bool> stopFirst) {
			bool _stopFirst = !stopFirst.hasValue ? false : stopFirst.value;
			bool _temp_0 = this._soundMap.exists(soundName);
			if (_temp_0) {
				SoundPlayerNode sound = (SoundPlayerNode) this._soundMap.@get(soundName).value;
				if (_stopFirst) {
					sound.Stop();
				}
				
				sound.Play();
			}
			
		}
		
		
		/// <summary>
		/// Stores in __meta__ a nested dynamic object whose inner value is a one-element array
		/// holding the target-list sound asset path.
		/// </summary>
		static TargetListSounds() {
			object _t = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Sounds/soundsTargetList.object"})}, new int[0], new double[0]);
			TargetListSounds.__meta__ = new DynamicObject(new int[]{5541879}, new object[]{_t}, new int[0], new double[0]);
		}
		
	}
}
