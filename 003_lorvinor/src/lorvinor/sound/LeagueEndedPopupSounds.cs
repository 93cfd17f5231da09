/*
 * Plays the league-result popup's sound effects and background music. The static constructor
 * records the sound resource path in __meta__. initializeComponents looks up one SoundPlayerNode
 * per named scene container, and each play method triggers one of those nodes. The background
 * music has extra logic: it loops while playing, and a ReversibleProgressAnimator driven by the
 * control's FramePulse can fade its volume in or out through onMusicVolumeChanged. Both fade
 * methods first dispose whatever animator is stored in _fadeAnimator, and initializeComponents
 * must run before any play, stop or fade call because every sound field starts out null.
 */
using System;


namespace lorvinor.sound
{
	public class LeagueEndedPopupSounds : global::sydenor.common.ui.UIControl
	{
		/// <summary>
		/// Built once in the static constructor: a DynamicObject whose single field wraps another
		/// DynamicObject that lists "Sounds/leagueResultPopup.object" as this control's sound
		/// resource.
		/// </summary>
		public static object __meta__;
		/// <summary>
		/// Every SoundPlayerNode field stays null until initializeComponents assigns it. Each field
		/// maps to one scene container id, for example _bgMusic to "leagueResultMusic" and
		/// _chipsAdded to "chipsAddedToBalance".
		/// </summary>
		public global::Evtero.Scene.V3.SoundPlayerNode _bgMusic;
		public global::Evtero.Scene.V3.SoundPlayerNode _strips;
		public global::Evtero.Scene.V3.SoundPlayerNode _finalRank;
		public global::Evtero.Scene.V3.SoundPlayerNode _finalPosition;
		public global::Evtero.Scene.V3.SoundPlayerNode _youveBeen;
		public global::Evtero.Scene.V3.SoundPlayerNode _yourPrize;
		public global::Evtero.Scene.V3.SoundPlayerNode _collectButtonAppear;
		public global::Evtero.Scene.V3.SoundPlayerNode _digitsBurn;
		public global::Evtero.Scene.V3.SoundPlayerNode _chipsAdded;
		public global::Evtero.Scene.V3.SoundPlayerNode _iconChange;
		public global::Evtero.Scene.V3.SoundPlayerNode _newBenefits;
		public global::Evtero.Scene.V3.SoundPlayerNode _crowdPromoting;
		public global::Evtero.Scene.V3.SoundPlayerNode _crowdDemoting;
		/// <summary>
		/// Holds the fade currently driving the music volume. It is null when no fade has been
		/// started or the last one has been disposed.
		/// </summary>
		public global::momo.@ext.ReversibleProgressAnimator _fadeAnimator;
		static LeagueEndedPopupSounds()
		{
			// The inner object has one field holding a one-element array with the resource path,
			// and the outer object below wraps it as the class metadata.
			object soundResources = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Sounds/leagueResultPopup.object"})}, new int[]{}, new double[]{});
			global::lorvinor.sound.LeagueEndedPopupSounds.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{soundResources}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Passes the scene root and content manager to UIControl unchanged. No sounds are looked
		/// up here, so the fields stay null until initializeComponents runs.
		/// </summary>
		public LeagueEndedPopupSounds(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager)
		{
		}
		
		
		public override void initializeComponents()
		{
			// Each block finds a container by id, lets FindByType fill a fresh list with the
			// SoundPlayerNode objects it finds, and keeps only the first. Any further nodes in the
			// same container are ignored.
			global::Evtero.Scene.V3.ContainerNode bgMusicContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("leagueResultMusic");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> bgMusicSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			bgMusicContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(bgMusicSounds);
			// If the container holds no SoundPlayerNode, the list is empty and indexing [0] throws
			// ArgumentOutOfRangeException. Every id in this method must therefore exist in the
			// loaded scene with at least one sound under it.
			this._bgMusic = bgMusicSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode stripsContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("strips");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> stripsSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			stripsContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(stripsSounds);
			this._strips = stripsSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode finalRankContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("finalRank");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> finalRankSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			finalRankContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(finalRankSounds);
			this._finalRank = finalRankSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode finalPositionContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("finalPosition");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> finalPositionSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			finalPositionContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(finalPositionSounds);
			this._finalPosition = finalPositionSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode youveBeenContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("youveBeen");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> youveBeenSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			youveBeenContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(youveBeenSounds);
			this._youveBeen = youveBeenSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode yourPrizeContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("yourPrize");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> yourPrizeSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			yourPrizeContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(yourPrizeSounds);
			this._yourPrize = yourPrizeSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode collectButtonContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("collectButton");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> collectButtonSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			collectButtonContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(collectButtonSounds);
			this._collectButtonAppear = collectButtonSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode digitsBurnContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("digitsBurn");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> digitsBurnSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			digitsBurnContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(digitsBurnSounds);
			this._digitsBurn = digitsBurnSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode chipsAddedContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("chipsAddedToBalance");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> chipsAddedSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			chipsAddedContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(chipsAddedSounds);
			this._chipsAdded = chipsAddedSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode iconChangeContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("leagueIconChange");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> iconChangeSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			iconChangeContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(iconChangeSounds);
			this._iconChange = iconChangeSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode newBenefitsContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("newLeagueBenefits");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> newBenefitsSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			newBenefitsContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(newBenefitsSounds);
			this._newBenefits = newBenefitsSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode crowdPromotingContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("promotingCrowd");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> crowdPromotingSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			crowdPromotingContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(crowdPromotingSounds);
			this._crowdPromoting = crowdPromotingSounds[0];
			
			global::Evtero.Scene.V3.ContainerNode crowdDemotingContainer = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("demotingCrowd");
			global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode> crowdDemotingSounds = new global::System.Collections.Generic.List<global::Evtero.Scene.V3.SoundPlayerNode>();
			crowdDemotingContainer.FindByType<global::Evtero.Scene.V3.SoundPlayerNode>(crowdDemotingSounds);
			this._crowdDemoting = crowdDemotingSounds[0];
		}
		
		
		/// <summary>
		/// Each play method only calls Play on its node, with no check of the node's current state,
		/// so it relies on initializeComponents having filled the field.
		/// </summary>
		public virtual void playStripsSound()
		{
			this._strips.Play();
		}
		
		
		public virtual void playFinalRankSound()
		{
			this._finalRank.Play();
		}
		
		
		public virtual void playFinalPositionSound()
		{
			this._finalPosition.Play();
		}
		
		
		public virtual void playYouveBeenSound()
		{
			this._youveBeen.Play();
		}
		
		
		public virtual void playYourPrizeSound()
		{
			this._yourPrize.Play();
		}
		
		
		public virtual void playCollectButtonAppearSound()
		{
			this._collectButtonAppear.Play();
		}
		
		
		public virtual void playDigitsBurnSound()
		{
			this._digitsBurn.Play();
		}
		
		
		public virtual void playChipsAddedSound()
		{
			this._chipsAdded.Play();
		}
		
		
		public virtual void playIconChangeSound()
		{
			this._iconChange.Play();
		}
		
		
		public virtual void playNewBenefitsSound()
		{
			this._newBenefits.Play();
		}
		
		
		public virtual void playPromotingCrowdSound()
		{
			this._crowdPromoting.Play();
		}
		
		
		public virtual void playDemotingCrowdSound()
		{
			this._crowdDemoting.Play();
		}
		
		
		public virtual void playBackgroundMusic()
		{
			// Looping is set on the underlying player before Play, so the track repeats until
			// stopBackgroundMusic is called. The fade-in also reaches this method as its start
			// callback.
			global::Evtero.AudioPlayers.AbstractPlayer playerRef = this._bgMusic.Player;
			playerRef.Looping = true;
			this._bgMusic.Play();
		}
		
		
		public virtual void stopBackgroundMusic()
		{
			// The volume is left as it is, so after fadeOutBGMusic it stays at whatever value the
			// fade last set.
			this._bgMusic.Stop();
		}
		
		
		public virtual void fadeInBGMusic(double duration)
		{
			// Any previous fade is disposed and replaced here, so _fadeAnimator only ever refers
			// to the newest animator.
			this.disposeFadeAnimator();
			global::Evtero.IFramePulse Context = this.FramePulse;
			// The start value is 0 whatever the current volume is, and animate(1, duration) below
			// sets 1 as the target.
			double StartValue = 0;
			global::haxe.lang.Function SetValueCallback = new global::haxe.lang.Closure(this, "onMusicVolumeChanged", 2113237844);
			// playBackgroundMusic is passed as the start callback and there is no finish callback,
			// so the animator starts the looping music rather than the caller.
			global::haxe.lang.Function StartCallback = new global::haxe.lang.Closure(this, "playBackgroundMusic", 1876515395);
			this._fadeAnimator = new global::momo.@ext.ReversibleProgressAnimator(Context, StartValue, SetValueCallback, ((global::haxe.lang.Function) (StartCallback) ), ((global::haxe.lang.Function) (null) ));
			this._fadeAnimator.animate(1, duration);
		}
		
		
		public virtual void fadeOutBGMusic(double duration)
		{
			this.disposeFadeAnimator();
			global::Evtero.IFramePulse Context = this.FramePulse;
			// The start value is read from the current volume, so a fade-out begun partway through
			// a fade-in continues from the level it reached. For example, it goes from 0.4 down to
			// 0 instead of jumping to 1 first.
			global::Evtero.Models.SoundModel soundModel = this._bgMusic.SoundModel;
			double StartValue = ((double) (soundModel.Volume) );
			global::haxe.lang.Function SetValueCallback = new global::haxe.lang.Closure(this, "onMusicVolumeChanged", 2113237844);
			// stopBackgroundMusic is the finish callback and there is no start callback, so the
			// music keeps playing through the fade and is stopped at its end.
			global::haxe.lang.Function FinishCallback = new global::haxe.lang.Closure(this, "stopBackgroundMusic", 985929717);
			this._fadeAnimator = new global::momo.@ext.ReversibleProgressAnimator(Context, StartValue, SetValueCallback, ((global::haxe.lang.Function) (null) ), ((global::haxe.lang.Function) (FinishCallback) ));
			this._fadeAnimator.animate(0, duration);
		}
		
		
		public virtual void onMusicVolumeChanged(double value)
		{
			global::Evtero.Models.SoundModel soundModel = this._bgMusic.SoundModel;
			// The animator reports a double while SoundModel.Volume is a float, so the value is
			// narrowed. A value such as 0.5 stays exact, but long fractions lose precision.
			soundModel.Volume = ((float) (value) );
		}
		
		
		public virtual void disposeFadeAnimator()
		{
			// Returns early when there is no animator, which lets both fade methods call this
			// unconditionally.
			if (( this._fadeAnimator == null ))
			{
				return;
			}
			
			this._fadeAnimator.Dispose();
			// Clearing the field makes a second call return early instead of disposing the same
			// animator twice.
			this._fadeAnimator = null;
		}
		
		
	}
}
