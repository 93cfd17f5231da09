/*
 * Binds two sound players from the payment page store popup scene to fields and plays them on
 * request. initializeComponents looks up the containers with ids "storePopupAppears" and
 * "storeItemAppears" under _sceneObject. For each one it gathers SoundPlayerNode matches into a
 * new list through FindByType and keeps the first. The two play methods then stop and play those
 * stored nodes. Both play methods read the fields, so initializeComponents must have run first;
 * otherwise the fields are still null and the calls throw NullReferenceException.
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
	public class PaymentPageSounds : sydenor.common.ui.UIControl {
		
		/// <summary>
		/// Static metadata set once by the static constructor: a nested DynamicObject whose inner
		/// value is an array holding the asset path "Sounds/soundsPaymentPageStorePopup.object".
		/// </summary>
		public static object __meta__;
		static PaymentPageSounds() {
			{
				object __temp_meta155 = new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Sounds/soundsPaymentPageStorePopup.object"})}, new int[0], new double[0]);
				lorvinor.sound.PaymentPageSounds.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_meta155}, new int[0], new double[0]);
			}
		}
		public  PaymentPageSounds(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
		}
		
		
		public  Evtero.Scene.V3.SoundPlayerNode _popupAppears;
		public  Evtero.Scene.V3.SoundPlayerNode _itemAppears;
		public  override   void  initializeComponents() {
			// The lookup is done twice, once per container, each time with its own new list, so
			// matches from the first container cannot appear at index 0 of the second search.
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt496 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			Evtero.Scene.V3.ContainerNode __temp_obj480 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("storePopupAppears");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects213 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt496 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects213 = __temp_stmt496;
			
			(__temp_obj480).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects213) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval168 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects213 == null )) {
				__temp_iffval168 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval168 =  __temp_soundObjects213 ;
			}
			
			soundObjects = __temp_iffval168;
			// Only the first match is kept. If there is no match, indexing the empty List throws
			// ArgumentOutOfRangeException, and _itemAppears is never assigned.
			this._popupAppears = ( soundObjects[0] );
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> soundObjects1 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_stmt498 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			
			Evtero.Scene.V3.ContainerNode __temp_obj482 = this._sceneObject.FindById<Evtero.Scene.V3.ContainerNode>("storeItemAppears");
			
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_soundObjects215 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>) ;
			
			__temp_stmt498 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>();
			__temp_soundObjects215 = __temp_stmt498;
			
			(__temp_obj482).FindByType<Evtero.Scene.V3.SoundPlayerNode>(((System.Collections.Generic.ICollection<Evtero.Scene.V3.SoundPlayerNode>) (__temp_soundObjects215) ));
			System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode> __temp_iffval169 = default(System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>);
			if (( __temp_soundObjects215 == null )) {
				__temp_iffval169 = new System.Collections.Generic.List<Evtero.Scene.V3.SoundPlayerNode>() ;
			}
			else {
				__temp_iffval169 =  __temp_soundObjects215 ;
			}
			
			soundObjects1 = __temp_iffval169;
			// With two matches, for example, Count is 2 and [0] is the first one FindByType added;
			// the second is ignored.
			this._itemAppears = ( soundObjects1[0] );
		}
		
		public virtual   void  playPopupAppearSound() {

			// Stop is issued before Play here. The other popup sound classes in this folder call
			// Play only.
			_popupAppears.Stop();
			_popupAppears.Play();
		}
		
		
		public virtual   void  playItemSound() {

			// Same stop-then-play order as playPopupAppearSound, applied to the item sound node.
			_itemAppears.Stop();
			_itemAppears.Play();
		}
		
		
	}
	
	
}
