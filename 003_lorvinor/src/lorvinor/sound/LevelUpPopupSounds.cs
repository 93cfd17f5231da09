/*
 * Gives the level-up popup six one-shot sound effects. The static constructor records the sound
 * resource path in __meta__, initializeComponents fetches the first SoundPlayerNode under each of
 * six named scene containers, and each play method calls Play on one of them. Nothing here loops
 * or fades, and initializeComponents must run before any play method because the fields start
 * null.
 */
using System;


namespace lorvinor.sound
{
	public class LevelUpPopupSounds : global::sydenor.common.ui.UIControl
	{
		/// <summary>
		/// Built once in the static constructor: a DynamicObject wrapping another one whose single
		/// field holds a one-element array with "Sounds/soundsLevelUp.object".
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Each field is assigned from one container id in initializeComponents, for example
		/// _prizeAdded from "chipsAddedToPlayerBalance" and _popupHide from "levelUpPopupClose".
		/// Field names and ids differ, so match them by the code, not by the name.
		/// </summary>
		public global::Evtero.Scene.V3.SoundPlayerNode _loadingBonus;
		public global::Evtero.Scene.V3.SoundPlayerNode _prizeToChips;
		public global::Evtero.Scene.V3.SoundPlayerNode _reloadingText;
		public global::Evtero.Scene.V3.SoundPlayerNode _prizeAdded;
		public global::Evtero.Scene.V3.SoundPlayerNode _popupShow;
		public global::Evtero.Scene.V3.SoundPlayerNode _popupHide;
		static LevelUpPopupSounds()
		{
			object soundResources = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/soundsLevelUp.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.LevelUpPopupSounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{soundResources}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Forwards both arguments to UIControl, and the sound lookup waits for
		/// initializeComponents.
		/// </summary>
		public LevelUpPopupSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager)
		{
		}
		
		
		public override void initializeComponents()
		{
			// All six sounds follow the same pattern: look up the container, let FindByType fill a
			// new list, and keep element 0. An id without at least one SoundPlayerNode leaves the
			// list empty, so the [0] index throws ArgumentOutOfRangeException.
			global::Evtero.Scene.V3.ContainerNode loadingBonusContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("levelUpLoadingBonus");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> loadingBonusSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			loadingBonusContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(loadingBonusSounds);
			// Extra SoundPlayerNode objects in the same container are collected but never used;
			// only the first is stored.
			this._loadingBonus = loadingBonusSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode prizeToChipsContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("convertPrizeToChips");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> prizeToChipsSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			prizeToChipsContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(prizeToChipsSounds);
			this._prizeToChips = prizeToChipsSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode reloadingTextContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("levelUpReloadingPopupText");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> reloadingTextSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			reloadingTextContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(reloadingTextSounds);
			this._reloadingText = reloadingTextSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode prizeAddedContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("chipsAddedToPlayerBalance");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> prizeAddedSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			prizeAddedContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(prizeAddedSounds);
			this._prizeAdded = prizeAddedSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode popupShowContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("levelUpPopupAppears");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> popupShowSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			popupShowContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(popupShowSounds);
			this._popupShow = popupShowSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode popupHideContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("levelUpPopupClose");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> popupHideSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			popupHideContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(popupHideSounds);
			this._popupHide = popupHideSounds[0];
		}
		
		
		/// <summary>
		/// Each play method is a bare Play call on its node, with no check of whether that sound is
		/// already playing.
		/// </summary>
		public virtual void playLoadingBonusSound()
		{
			this._loadingBonus.Play();
		}
		
		
		public virtual void playPrizeToChipsSound()
		{
			this._prizeToChips.Play();
		}
		
		
		public virtual void playReloadingTextSound()
		{
			this._reloadingText.Play();
		}
		
		
		public virtual void playPrizeAddedSound()
		{
			this._prizeAdded.Play();
		}
		
		
		/// <summary>
		/// Plays the node found under "levelUpPopupAppears", while playHidePopupSound below plays
		/// the node under "levelUpPopupClose".
		/// </summary>
		public virtual void playShowPopupSound()
		{
			this._popupShow.Play();
		}
		
		
		public virtual void playHidePopupSound()
		{
			this._popupHide.Play();
		}
		
		
	}
}
