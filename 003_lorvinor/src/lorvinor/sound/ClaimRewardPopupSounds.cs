/*
 * Binds the reward-claim popup's four sound players from a scene tree and exposes one play method
 * per sound. The static constructor stores metadata carrying the asset path
 * "Sounds/soundsClaimRewardPopup.object". After the base constructor takes the root node and
 * content manager, initializeComponents looks up the containers popupLoading,
 * prizeAmountAppearing, amountBurns and bonusAdded by id. It keeps the first SoundPlayerNode found
 * under each. Each play method calls Play on one stored player without stopping it first. All four
 * depend on initializeComponents having run, since the fields start out null.
 */
using System;
using System.Collections.Generic;
namespace lorvinor.sound{
	public class ClaimRewardPopupSounds : sydenor.common.ui.UIControl{
		static ClaimRewardPopupSounds(){
			// Runs once, before the type is first used; the only readable value in the nested
			// DynamicObject is the one-element array holding the asset path.
			global::lorvinor.sound.ClaimRewardPopupSounds.__meta__ = new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/soundsClaimRewardPopup.object"})}, new int[0], new double[0])}, new int[0], new double[0]);
		}
		public ClaimRewardPopupSounds(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager){
		}
		public override   void initializeComponents(){
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> list = default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>);
			// Each lookup fills its own fresh list, so [0] is the first player FindByType adds for
			// the current container and not one from a previous id.
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("popupLoading"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			// The default check can't be true here because list was just assigned. An id whose
			// container holds no SoundPlayerNode leaves the list empty, and [0] then throws
			// ArgumentOutOfRangeException.
			this._popupLoading = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("prizeAmountAppearing"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			this._prizeAmountAppearing = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("amountBurns"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			this._amountBurns = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
			list = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			((global::Evtero.Scene.V3.AbstractNode)(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("bonusAdded"))).FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(((global::System.Collections.Generic.ICollection<global::Evtero.Scene.V3.SoundPlayerNode>)(list)));
			this._bonusAdded = ((list == default(global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>)) ? new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>() : list)[0];
		}
		
		#region "Methods"
		public virtual   void playPopupLoading(){
			// Unlike playBalanceGlowSound in the buy-in popup, no Stop is issued before Play.
			this._popupLoading.Play();
		}
		
		public virtual   void playPrizeAmountAppearing(){
			this._prizeAmountAppearing.Play();
		}
		
		public virtual   void playAmountBurns(){
			this._amountBurns.Play();
		}
		
		public virtual   void playBonusAdded(){
			this._bonusAdded.Play();
		}
		
		#endregion
		
		
		#region "Variables"
		public static object __meta__;
		
		/// <summary>
		/// Public, and assigned in initializeComponents; each holds the first player under the
		/// container with the matching id.
		/// </summary>
		public global::Evtero.Scene.V3.SoundPlayerNode _popupLoading;
		public global::Evtero.Scene.V3.SoundPlayerNode _prizeAmountAppearing;
		public global::Evtero.Scene.V3.SoundPlayerNode _amountBurns;
		public global::Evtero.Scene.V3.SoundPlayerNode _bonusAdded;
		#endregion
}
}
