/*
 * Looks up the room unlock popup sounds by name and plays or stops them by that same name.
 * initializeComponents creates a StringMap and passes seven container ids to initSound. initSound
 * asks getSoundNode for the first SoundPlayerNode under the matching container. A node is stored
 * only when one comes back; a missing container is logged and skipped. playSound and stopSound
 * look the name up in the map and write a log entry when it is absent, so an unregistered name
 * never throws there.
 */
using System;
using System.Collections.Generic;
using haxe.ds;
using haxe.lang;
using lorvinor;
using lorvinor.data;
using lorvinor.log;
using Evtero.Scene.V3;
using Evtero.Content;

namespace lorvinor.sound{
	public class RoomUnlockSounds : sydenor.common.ui.UIControl {
		
		/// <summary>
		/// Static metadata holding the asset path "Sounds/soundsRoomUnlockPopup.object" inside a
		/// nested DynamicObject.
		/// </summary>
		public static object __meta__;
		static RoomUnlockSounds() {
			{
				object __temp_meta157 = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Sounds/soundsRoomUnlockPopup.object"})}, new int[0], new double[0]);
				lorvinor.sound.RoomUnlockSounds.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_meta157}, new int[0], new double[0]);
			}
		}
		public  RoomUnlockSounds(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
		}
		
		
		/// <summary>
		/// Keys are container ids and values are SoundPlayerNode instances stored as object, so
		/// readers cast them back. A name whose container was missing has no entry.
		/// </summary>
		public  haxe.ds.StringMap<object> _soundMap;
		public  override   void  initializeComponents() {
			// A fresh map is made on every call, which drops anything registered earlier before
			// the seven names are added again.
			this._soundMap = new haxe.ds.StringMap<object>();
			this.initSound("roomUnlockPopupAppears");
			this.initSound("roomUnlockPopupClose");
			this.initSound("roomUnlockTextBurn");
			this.initSound("roomNameTextFade");
			this.initSound("scrollingTableView");
			this.initSound("newTableLightUp");
			this.initSound("largeShinePass");
		}
		
		public virtual   void  initSound(string soundName) {

			// A null result means the container was not found; that case has already been logged
			// inside getSoundNode.
			Evtero.Scene.V3.SoundPlayerNode soundNode = getSoundNode(soundName);
			if (soundNode != null) {
				// StringMap.set replaces any existing entry, so registering a name twice keeps
				// only the latest node.
				_soundMap.@set(soundName, soundNode);
			}
		}
		
		
		public virtual   Evtero.Scene.V3.SoundPlayerNode getSoundNode(string soundName) {

			// Finds the container by id; a null result takes the log-and-return-null path below.
			Evtero.Scene.V3.ContainerNode soundNodeContainer = _sceneObject.FindById<Evtero.Scene.V3.ContainerNode>(soundName);
			if (soundNodeContainer == null) {
				object __temp_catchallException40 = null;
				object __temp_catchallException41 = null;
				object __temp_stmt1526 = __temp_catchallException40;
				string __temp_stmt1527 = default(string);
				string __temp_stmt1525 = default(string);
				string __temp_stmt1522 = default(string);
				string __temp_stmt1524 = default(string);
				string __temp_stmt1523 = default(string);
				string __temp_stmt1520 = default(string);
				string __temp_stmt1521 = default(string);
				__temp_stmt1527 = "[" + "TalleNo";
				__temp_stmt1525 = __temp_stmt1527 + "] ";
				// For the name "roomNameTextFade", for example, the message becomes "[TalleNo]
				// Can`t find sound roomNameTextFade".
				__temp_stmt1522 = __temp_stmt1525 + "Can`t find sound " + soundName;
				string __temp_iftrue12 = default(string);
				// The exception value was set to null just above, so this branch is not taken and
				// the suffix is the empty string.
				if (__temp_stmt1526 != null) {
					__temp_stmt1524 = "\n" + "Exception: ";
					__temp_stmt1523 = __temp_stmt1524;
					__temp_stmt1520 = __temp_stmt1523;
					__temp_stmt1521 = Std.@string(__temp_stmt1526);
					__temp_iftrue12 = __temp_stmt1520 + __temp_stmt1521;
				} else {
					__temp_iftrue12 = "";
				}
				
				string __temp_stmt1528 = __temp_stmt1522 + __temp_iftrue12;
				// PFLog.LOGS is shared static state. After each push that takes it past 150
				// entries, the oldest is shifted off; for example, the 151st push drops the first
				// entry.
				PFLog.LOGS.push(__temp_stmt1528);
				if (PFLog.LOGS.length > 150) {
					PFLog.LOGS.shift();
				}
				
				__temp_catchallException41 = __temp_stmt1528;
				// Returning null tells initSound to skip the name.
				return null;
			}
			
			Evtero.Scene.V3.SoundPlayerNode soundObject = default(Evtero.Scene.V3.SoundPlayerNode);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt1530 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt1530 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			soundObjects = __temp_stmt1530;
			
			// Matches are added to the supplied list rather than returned.
			soundNodeContainer.FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (soundObjects) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval175 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( soundObjects == null )) {
				__temp_iffval175 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval175 =  soundObjects ;
			}
			
			// When the container has no SoundPlayerNode, [0] throws ArgumentOutOfRangeException.
			// That exception propagates through initSound and initializeComponents, so the
			// remaining names are not registered.
			soundObject = ( __temp_iffval175[0] );
			return soundObject;
		}
		
		
		public virtual   void  playSound(string soundName) {

			// exists is checked before get so that a missing name leads to a log entry instead of
			// a failed cast.
			if (_soundMap.exists(soundName)) {
				// get returns a wrapper whose value field holds the stored object, which is cast
				// back to the node type.
				Evtero.Scene.V3.SoundPlayerNode sound = ((Evtero.Scene.V3.SoundPlayerNode)(_soundMap.@get(soundName).value ));
				sound.Play();
			}
			else {
				object __temp_catchallException42 = null;
				object __temp_catchallException43 = null;
				object __temp_stmt1532 = __temp_catchallException42;
				string __temp_stmt1533 = default(string);
				string __temp_stmt1531 = default(string);
				string __temp_stmt1534 = default(string);
				string __temp_stmt1535 = default(string);
				string __temp_stmt1536 = default(string);
				string __temp_stmt1537 = default(string);
				string __temp_stmt1538 = default(string);
				__temp_stmt1533 = "[" + "TalleNo";
				__temp_stmt1531 = __temp_stmt1533 + "] ";
				// The message is the tag, the text "Can find " and the name, with an empty suffix
				// because the exception value is null.
				__temp_stmt1534 = __temp_stmt1531 + "Can find " + soundName;
				string __temp_iftrue13 = default(string);
				if (__temp_stmt1532 != null) {
					__temp_stmt1535 = "\n" + "Exception: ";
					__temp_stmt1536 = __temp_stmt1535;
					__temp_stmt1537 = __temp_stmt1536;
					__temp_stmt1538 = Std.@string(__temp_stmt1532);
					__temp_iftrue13 = __temp_stmt1537 + __temp_stmt1538;
				} else {
					__temp_iftrue13 = "";
				}
				
				string __temp_stmt1539 = __temp_stmt1534 + __temp_iftrue13;
				PFLog.LOGS.push(__temp_stmt1539);
				// The same 150-entry limit on the shared log as in getSoundNode.
				if (PFLog.LOGS.length > 150) {
					PFLog.LOGS.shift();
				}
				
				__temp_catchallException43 = __temp_stmt1539;
			}
		}
		
		
		public virtual   void  stopSound(string soundName) {

			// Same lookup as playSound, except that Stop is called on the stored node.
			if (_soundMap.exists(soundName)) {
				Evtero.Scene.V3.SoundPlayerNode sound = ((Evtero.Scene.V3.SoundPlayerNode)(_soundMap.@get(soundName).value ));
				sound.Stop();
			}
			else {
				object __temp_catchallException44 = null;
				object __temp_catchallException45 = null;
				object __temp_stmt1540 = __temp_catchallException44;
				string __temp_stmt1541 = default(string);
				string __temp_stmt1542 = default(string);
				string __temp_stmt1543 = default(string);
				string __temp_stmt1544 = default(string);
				string __temp_stmt1545 = default(string);
				string __temp_stmt1546 = default(string);
				string __temp_stmt1547 = default(string);
				__temp_stmt1541 = "[" + "TalleNo";
				__temp_stmt1542 = __temp_stmt1541 + "] ";
				__temp_stmt1543 = __temp_stmt1542 + "Can find " + soundName;
				string __temp_iftrue14 = default(string);
				if (__temp_stmt1540 != null) {
					__temp_stmt1544 = "\n" + "Exception: ";
					__temp_stmt1545 = __temp_stmt1544;
					__temp_stmt1546 = __temp_stmt1545;
					__temp_stmt1547 = Std.@string(__temp_stmt1540);
					__temp_iftrue14 = __temp_stmt1546 + __temp_stmt1547;
				} else {
					__temp_iftrue14 = "";
				}
				
				string __temp_stmt1548 = __temp_stmt1543 + __temp_iftrue14;
				PFLog.LOGS.push(__temp_stmt1548);
				// The log cap is applied again after this push.
				if (PFLog.LOGS.length > 150) {
					PFLog.LOGS.shift();
				}
				
				__temp_catchallException45 = __temp_stmt1548;
			}
		}
		
		
	}
	
	
}
