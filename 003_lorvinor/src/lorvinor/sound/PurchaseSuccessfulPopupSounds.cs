/*
 * Holds four sound players for the purchase success popup and plays each one on request.
 * initializeComponents resolves four container ids under _sceneObject in a fixed sequence:
 * "purchaseSuccessful", "purchaseAmount", "purchaseAmountBurnIntoChips" and
 * "purchasedChipsAddedToPlayerBalance". For each, it collects SoundPlayerNode matches into a fresh
 * list and stores the first in its own field. Each play method calls Play on exactly one of those
 * fields and nothing else. The fields start null, so initializeComponents must complete before any
 * play method is called.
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
	public class PurchaseSuccessfulPopupSounds : sydenor.common.ui.UIControl {
		
		/// <summary>
		/// Static metadata built in the static constructor: a nested DynamicObject whose inner
		/// array holds the asset path "Sounds/soundsPurchaseSuccessPopup.object".
		/// </summary>
		public static object __meta__;
		static PurchaseSuccessfulPopupSounds() {
			{
				object __temp_meta156 = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Sounds/soundsPurchaseSuccessPopup.object"})}, new int[0], new double[0]);
				lorvinor.sound.PurchaseSuccessfulPopupSounds.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_meta156}, new int[0], new double[0]);
			}
		}
		public  PurchaseSuccessfulPopupSounds(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
		}
		
		
		/// <summary>
		/// These four fields are public and assigned only in initializeComponents. Each one is read
		/// by exactly one play method.
		/// </summary>
		public  Evtero.Scene.V3.SoundPlayerNode _purchaseSuccess;
		public  Evtero.Scene.V3.SoundPlayerNode _purchaseAmount;
		public  Evtero.Scene.V3.SoundPlayerNode _amountBurns;
		public  Evtero.Scene.V3.SoundPlayerNode _chipsAddedBurns;
		/// <summary>
		/// The four lookups share the same steps: find the container by id, fill a new list with
		/// FindByType, fall back to an empty list if the reference is null, then take element 0. No
		/// step reads the result of an earlier one, but an exception in any step stops the method
		/// and leaves every later field null.
		/// </summary>
		public  override   void  initializeComponents() {
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt510 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			Evtero.Scene.V3.ContainerNode __temp_obj494 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("purchaseSuccessful");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects227 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			// A separate new list for every container keeps the matches of one lookup out of the
			// next.
			__temp_stmt510 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects227 = __temp_stmt510;
			
			(__temp_obj494).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects227) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval171 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects227 == null )) {
				__temp_iffval171 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval171 =  __temp_soundObjects227 ;
			}
			
			soundObjects = __temp_iffval171;
			// Index 0 is the first match added. With none, this throws ArgumentOutOfRangeException
			// and the three later fields are left unassigned.
			this._purchaseSuccess = ( soundObjects[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects1 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt514 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			// Second lookup; its first match becomes _purchaseAmount.
			Evtero.Scene.V3.ContainerNode __temp_obj498 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("purchaseAmount");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects231 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt514 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects231 = __temp_stmt514;
			
			(__temp_obj498).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects231) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval172 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects231 == null )) {
				__temp_iffval172 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval172 =  __temp_soundObjects231 ;
			}
			
			soundObjects1 = __temp_iffval172;
			// As above, a container whose list has Count 3 still yields only its first player; the
			// other two are not stored.
			this._purchaseAmount = ( soundObjects1[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects2 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt518 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			// Third lookup; its first match becomes _amountBurns.
			Evtero.Scene.V3.ContainerNode __temp_obj502 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("purchaseAmountBurnIntoChips");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects235 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt518 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects235 = __temp_stmt518;
			
			(__temp_obj502).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects235) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval173 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects235 == null )) {
				__temp_iffval173 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval173 =  __temp_soundObjects235 ;
			}
			
			soundObjects2 = __temp_iffval173;
			this._amountBurns = ( soundObjects2[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects3 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt522 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			// Fourth lookup; its first match is stored in _chipsAddedBurns.
			Evtero.Scene.V3.ContainerNode __temp_obj506 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("purchasedChipsAddedToPlayerBalance");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects238 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt522 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects238 = __temp_stmt522;
			
			(__temp_obj506).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects238) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval174 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects238 == null )) {
				__temp_iffval174 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval174 =  __temp_soundObjects238 ;
			}
			
			soundObjects3 = __temp_iffval174;
			// This is the last assignment, so this field is set only if all three earlier lookups
			// succeeded.
			this._chipsAddedBurns = ( soundObjects3[0] );
		}
		
		public virtual   void  playPurchaseSuccessSound() {

			// Only Play is called, with no Stop beforehand, unlike PaymentPageSounds.
			_purchaseSuccess.Play();
		}
		
		
		public virtual   void  playPurchaseAmountSound() {

			// Plays the node found under "purchaseAmount".
			_purchaseAmount.Play();
		}
		
		
		public virtual   void  playAmountBurnsSound() {

			// Plays the node found under "purchaseAmountBurnIntoChips".
			_amountBurns.Play();
		}
		
		
		public virtual   void  playChipsAddedSound() {

			// Plays the node found under "purchasedChipsAddedToPlayerBalance".
			_chipsAddedBurns.Play();
		}
		
		
	}
	
	
}
