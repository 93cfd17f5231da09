/*
 * Binds four sound players for the special bonus increase popup and exposes one play method for
 * each. initializeComponents searches four container ids under _sceneObject in turn:
 * "specialBonusIncreaseChipsFalling", "newSpecialBonusAmountAppears",
 * "specialBonusIncreasePopupAppears" and "specialBonusIncreasePopupClose". For each, FindByType
 * fills a new list with SoundPlayerNode matches and the first match is stored in a field. The play
 * methods only call Play on those fields. This means initializeComponents must have completed
 * before any play method is called, or the call meets a null field and throws.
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
	public class SpecialBonusPopupSounds : sydenor.common.ui.UIControl {
		
		/// <summary>
		/// Static metadata built once: a nested DynamicObject whose inner array holds
		/// "Sounds/soundsSpecialBonusIncreasePopup.object".
		/// </summary>
		public static object __meta__;
		static SpecialBonusPopupSounds() {
			{
				object __temp_meta158 = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Sounds/soundsSpecialBonusIncreasePopup.object"})}, new int[0], new double[0]);
				lorvinor.sound.SpecialBonusPopupSounds.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_meta158}, new int[0], new double[0]);
			}
		}
		public  SpecialBonusPopupSounds(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
		}
		
		
		/// <summary>
		/// These fields start null and are assigned in declaration order by initializeComponents.
		/// Each is read by exactly one play method.
		/// </summary>
		public  Evtero.Scene.V3.SoundPlayerNode _chipsFalling;
		public  Evtero.Scene.V3.SoundPlayerNode _amountAppears;
		public  Evtero.Scene.V3.SoundPlayerNode _popupShow;
		public  Evtero.Scene.V3.SoundPlayerNode _popupHide;
		/// <summary>
		/// The same four steps are repeated for each container id: find the container, fill a new
		/// list, fall back to an empty list if the reference is null, and keep element 0. Any
		/// exception ends the method and leaves the later fields null.
		/// </summary>
		public  override   void  initializeComponents() {
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt526 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			Evtero.Scene.V3.ContainerNode __temp_obj510 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("specialBonusIncreaseChipsFalling");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects245 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			// A new list per lookup keeps one container's matches out of the next container's
			// results.
			__temp_stmt526 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects245 = __temp_stmt526;
			
			(__temp_obj510).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects245) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval177 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects245 == null )) {
				__temp_iffval177 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval177 =  __temp_soundObjects245 ;
			}
			
			soundObjects = __temp_iffval177;
			// Only the first match is kept. With an empty list, [0] throws
			// ArgumentOutOfRangeException before any of the other three fields is set.
			this._chipsFalling = ( soundObjects[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects1 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt530 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			// Second lookup, which fills _amountAppears.
			Evtero.Scene.V3.ContainerNode __temp_obj514 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("newSpecialBonusAmountAppears");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects248 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt530 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects248 = __temp_stmt530;
			
			(__temp_obj514).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects248) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval178 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects248 == null )) {
				__temp_iffval178 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval178 =  __temp_soundObjects248 ;
			}
			
			soundObjects1 = __temp_iffval178;
			// If this container holds two SoundPlayerNodes, Count is 2 and only the one FindByType
			// added first is kept.
			this._amountAppears = ( soundObjects1[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects2 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt534 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			// Third lookup; its first match is stored in _popupShow.
			Evtero.Scene.V3.ContainerNode __temp_obj518 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("specialBonusIncreasePopupAppears");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects251 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt534 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects251 = __temp_stmt534;
			
			(__temp_obj518).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects251) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval179 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects251 == null )) {
				__temp_iffval179 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval179 =  __temp_soundObjects251 ;
			}
			
			soundObjects2 = __temp_iffval179;
			this._popupShow = ( soundObjects2[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects3 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt538 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			// Fourth lookup; its first match is stored in _popupHide.
			Evtero.Scene.V3.ContainerNode __temp_obj522 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("specialBonusIncreasePopupClose");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects254 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt538 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects254 = __temp_stmt538;
			
			(__temp_obj522).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects254) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval180 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects254 == null )) {
				__temp_iffval180 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval180 =  __temp_soundObjects254 ;
			}
			
			soundObjects3 = __temp_iffval180;
			// This is the final assignment, so this field is set only if the three earlier lookups
			// succeeded.
			this._popupHide = ( soundObjects3[0] );
		}
		
		public virtual   void  playChipsFallingSound() {

			// Play only, with no preceding Stop, as in the purchase popup class.
			_chipsFalling.Play();
		}
		
		
		public virtual   void  playAmountAppearsSound() {

			// Plays the node found under "newSpecialBonusAmountAppears".
			_amountAppears.Play();
		}
		
		
		public virtual   void  playShowPopupSound() {

			// Plays the node found under "specialBonusIncreasePopupAppears".
			_popupShow.Play();
		}
		
		
		public virtual   void  playHidePopupSound() {

			// Plays the node found under "specialBonusIncreasePopupClose".
			_popupHide.Play();
		}
		
		
	}
	
	
}
