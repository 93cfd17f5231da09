/*
 * Wraps the sound scene of the special-bonus collect popup and offers one play method per cue.
 * initializeComponents looks up seven containers by id under the root scene object, takes the
 * first sound player found under each one and keeps it in a field; each play method then starts
 * its stored player. The play methods rely on initializeComponents having run first, because until
 * then every field is null and Play would throw a NullReferenceException. Finding the sound
 * players is shared with the other sound classes through GameTableSounds.getFirstSound.
 */
using haxe.lang;
using System;

namespace lorvinor.sound {
public class CollectSpecialBonusPopupSounds : global::sydenor.common.ui.UIControl {
		/// <summary>
		/// Hands the call to GameTableSounds.getFirstSound and returns its whole list of sound
		/// players, not a single one; every caller here takes element 0.
		/// </summary>
		public static global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> getFirstSound(global::Evtero.Scene.V3.ContainerNode container) {
			return global::lorvinor.sound.GameTableSounds.getFirstSound(container);
		}
		

		/// <summary>
		/// The constructor passes the root scene and the content manager straight to UIControl and
		/// does no sound lookup itself.
		/// </summary>
		public CollectSpecialBonusPopupSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager)
			: base(rootSceneObject, contentManager) {
		}
		
		/// <summary>
		/// Stores in __meta__ a nested DynamicObject whose innermost value is a one-element array
		/// holding the asset path Sounds/soundsSpecialBonusCollectPopup.object.
		/// </summary>
		static CollectSpecialBonusPopupSounds() {
			DynamicObject _hx_1 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/soundsSpecialBonusCollectPopup.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.CollectSpecialBonusPopupSounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{_hx_1}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Each id must name a container that holds at least one sound player; an empty list makes
		/// the [0] index throw ArgumentOutOfRangeException, which stops the remaining lookups and
		/// leaves the later fields null.
		/// </summary>
		public override void initializeComponents() {
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_0 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("bigChipRises"));
			{
				this._bigChipsRises = _hx_local_0[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_1 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("specialBonusAmountEmergesFromBigChip"));
			{
				this._amountEmerges = _hx_local_1[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_2 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("leagueMultiplierAppears"));
			{
				this._multAppears = _hx_local_2[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_3 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("leagueMultiplierBumpsIntoSpecialBonusAmount"));
			{
				this._multBumps = _hx_local_3[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_4 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("specialBonusAmountBurnsIntoChips"));
			{
				this._amountBurns = _hx_local_4[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_5 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("specialBonusAddedToPlayerBalance"));
			{
				this._amountAdded = _hx_local_5[0];
			}
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> _hx_local_6 = global::lorvinor.sound.CollectSpecialBonusPopupSounds.getFirstSound(this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("specialBonusTxtGlow"));
			{
				this._specialBonusTxtGlow = _hx_local_6[0];
			}
		}
		
		
		/// <summary>
		/// Plays the player cached from the bigChipRises container; it throws
		/// NullReferenceException if initializeComponents has not run.
		/// </summary>
		public virtual void playChipRisesSound() {
			this._bigChipsRises.Play();
		}
		
		
		public virtual void playAmountEmergesSound() {
			this._amountEmerges.Play();
		}
		
		
		public virtual void playMultiplierAppearSound() {
			this._multAppears.Play();
		}
		
		
		public virtual void playMultiplierBumpSound() {
			this._multBumps.Play();
		}
		
		
		public virtual void playAmountBurnSound() {
			this._amountBurns.Play();
		}
		
		
		public virtual void playAmountAddedSound() {
			this._amountAdded.Play();
		}
		
		
		public virtual void playSpecialBonusTxtGlow() {
			this._specialBonusTxtGlow.Play();
		}
		
		
		/// <summary>
		/// Each field holds one cached player per container id and is assigned only in
		/// initializeComponents; being public, they can also be read or replaced from outside.
		/// </summary>
		public global::Evtero.Scene.V3.SoundPlayerNode _bigChipsRises;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _amountEmerges;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _multAppears;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _multBumps;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _amountBurns;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _amountAdded;
		
		public global::Evtero.Scene.V3.SoundPlayerNode _specialBonusTxtGlow;
		
		/// <summary>
		/// The static constructor sets this once, before the class is first used.
		/// </summary>
		public static object __meta__;
		
	}
}
