/*
 * Base for the league-end popups. It holds the league data, a frame-driven action activator and
 * the league-ended sound set, and leaves the view and the animation to subclasses. onShow swaps
 * background music, has the subclass fill the view, tracks an analytics event, then runs the
 * subclass's sequence on the activator. A parameter event filter attached in setupSounds maps
 * named scene events to specific sounds. Dispose ends the animation and tears the sound set down,
 * and the back button closes with a false result.
 */
using System;
namespace lorvinor.presenters.popup.leagueend
{
	public class LeagueEndPopup : global::lorvinor.presenters.popup.BasePopup<lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult>
	{
		public LeagueEndPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::lorvinor.controllers.analytics.IAnalyticsTracker analyticsTracker) : base(rootSceneObject, contentManager, soundController)
		{
			this._eventFilter = new global::momo.system.ParamEventFilter();
			// The activator is driven by the popup's FramePulse. Subclasses reuse it for every
			// sequence they run.
			this._activator = new global::Evtero.Actions.ActionActivator(base.FramePulse);
			this._soundController = soundController;
			this._analyticsTracker = analyticsTracker;
			// Created here so subclass constructors can parent it right after this body finishes.
			this._prevLeagueIcon = ((global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView) (uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView))) );
		}
		
		
		/// <summary>
		/// Must be called before the popup is shown, because onShow calls updateView, which reads
		/// _data.
		/// </summary>
		public virtual  void setupData(lorvinor.presenters.popup.leagueend.LeagueEndData data)
		{
			this._data = data;
		}
		
		
		/// <summary>
		/// Creates the sound set in the controller, attaches it as a child, and routes rootScene's
		/// parameter events to onParamEventOccured. Calling it twice would add the filter and the
		/// listener twice.
		/// </summary>
		public virtual  void setupSounds(global::Evtero.Scene.V3.ControlNode rootScene)
		{
			this._soundController.initializeLeagueEndedPopupSounds();
			this._popupSounds = this._soundController.getLeagueEndedPopupSounds();
			base.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._popupSounds) ));
			global::hxautofac.signals.SignalBase1<object> paramEvent = this._eventFilter.onParamEvent;
			paramEvent.add(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
			global::System.Collections.Generic.List<global::Evtero.Events.IEventFilter> filters = ((global::Evtero.Scene.V3.ContainerNode) (rootScene) ).EventFilters;
			filters.Add(((global::Evtero.Events.IEventFilter) (this._eventFilter) ));
		}
		
		
		public virtual  void onParamEventOccured(string eventName)
		{
			object error = default(object);
			string message = default(string);
			// Example: eventName "strips" logs "[TalleNo] EVENT: strips".
			message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("EVENT: ", eventName)), (error != default(object)) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(error))) : (global::System.String.Empty));
			lorvinor.log.PFLog.LOGS.push(message);
			// Keeps at most 150 shared log entries by dropping the oldest after each push.
			if (lorvinor.log.PFLog.LOGS.length > 150)
			{
				lorvinor.log.PFLog.LOGS.shift();
			}
			
			// Names are matched exactly and case-sensitively. Any name not listed is only logged
			// and plays nothing.
			if (global::System.String.Equals(eventName, "strips"))
			{
				this._popupSounds.playStripsSound();
			}
			else if (global::System.String.Equals(eventName, "finalRank"))
			{
				this._popupSounds.playFinalRankSound();
			}
			else if (global::System.String.Equals(eventName, "finalPosition"))
			{
				this._popupSounds.playFinalPositionSound();
			}
			else if (global::System.String.Equals(eventName, "youveBeen"))
			{
				this._popupSounds.playYouveBeenSound();
			}
			else if (global::System.String.Equals(eventName, "prize"))
			{
				this._popupSounds.playYourPrizeSound();
			}
			else if (global::System.String.Equals(eventName, "collectButton"))
			{
				this._popupSounds.playCollectButtonAppearSound();
			}
			else if (global::System.String.Equals(eventName, "digitsBurn"))
			{
				this._popupSounds.playDigitsBurnSound();
			}
			else if (global::System.String.Equals(eventName, "chipsAdded"))
			{
				this._popupSounds.playChipsAddedSound();
			}
			else if (global::System.String.Equals(eventName, "iconChange"))
			{
				this._popupSounds.playIconChangeSound();
			}
			else if (global::System.String.Equals(eventName, "promotingCrowd"))
			{
				this._popupSounds.playPromotingCrowdSound();
			}
			else if (global::System.String.Equals(eventName, "demotingCrowd"))
			{
				this._popupSounds.playDemotingCrowdSound();
			}
			else if (global::System.String.Equals(eventName, "newLeagueBenefits"))
			{
				this._popupSounds.playNewBenefitsSound();
			}
			
		}
		
		
		/// <summary>
		/// Order matters: music swaps first, then updateView fills texts before the subclass's
		/// sequence starts. Both overridable steps throw in this base, so only subclasses that
		/// override them can be shown.
		/// </summary>
		public override  void onShow()
		{
			base.onShow();
			this.startBGMusic();
			this.updateView();
			// Tracked on every show, with no parameters and a null value.
			this._analyticsTracker.trackEvent("LeagueResult_Reached", null, default(global::haxe.lang.Null<int>));
			global::Evtero.Actions.AbstractAction animation = this.createAnimationSequence();
			this._activator.Action = animation;
			this._activator.Start();
		}
		
		
		public virtual  void updateView()
		{
			throw haxe.lang.HaxeException.wrap(new global::momo.cs.errors.CsException("Method `LeagueEndPopup::updateView` is abstract and should be overriden.", default(global::momo.cs.errors.CsException)));
		}
		
		
		public virtual  global::Evtero.Actions.Sequence createAnimationSequence()
		{
			throw haxe.lang.HaxeException.wrap(new global::momo.cs.errors.CsException("Method `LeagueEndPopup::createAnimationSequence` is abstract and should be overriden.", default(global::momo.cs.errors.CsException)));
		}
		
		
		/// <summary>
		/// The IsDisposed guard stops a second call from ending the activator or disposing the
		/// sounds again. base.Dispose is still reached either way.
		/// </summary>
		protected override  void Dispose(bool disposing)
		{
			if ((!base.IsDisposed))
			{
				this._activator.End();
				// Removes the sound node in Dispose mode before the controller releases its
				// league-ended sounds.
				base.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._popupSounds) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
				this._soundController.disposeLeagueEndedPopupSounds();
				this._eventFilter.onParamEvent.clear();
			}
			
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Fixed draw order shared by all league-end popups.
		/// </summary>
		public override  int getDrawOrder()
		{
			return 900;
		}
		
		
		/// <summary>
		/// Returns the position with an English ordinal suffix. "11", "12" and "13" are checked as
		/// strings first and get "th". Otherwise the last digit picks the suffix: "21" gives 21 %
		/// 10 = 1, so "21st"; "3" gives "3rd"; "40" gives "40th".
		/// </summary>
		public virtual  string getPositionText(string position)
		{
			if (((global::System.String.Equals(position, "11") || global::System.String.Equals(position, "12")) || global::System.String.Equals(position, "13")))
			{
				return global::haxe.lang.Runtime.concat(position, "th");
			}
			
			// The parsed value is read directly, so position is expected to be numeric text.
			int number = global::Std.parseInt(position).@value;
			switch (((int) (number % 10) ))
			{
				case 1:
				{
					return global::haxe.lang.Runtime.concat(position, "st");
				}
				
				
				case 2:
				{
					return global::haxe.lang.Runtime.concat(position, "nd");
				}
				
				
				case 3:
				{
					return global::haxe.lang.Runtime.concat(position, "rd");
				}
				
				
				default:
				{
					return global::haxe.lang.Runtime.concat(position, "th");
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Fades the popup music in and the generic music out over the same 500.
		/// </summary>
		public virtual  void startBGMusic()
		{
			this._popupSounds.fadeInBGMusic(500.0);
			this._genericSounds.fadeOutBGMusic(new global::haxe.lang.Null<double>(500.0, true));
		}
		
		
		/// <summary>
		/// The reverse swap uses a longer 2000.
		/// </summary>
		public virtual  void stopBGMusic()
		{
			this._popupSounds.fadeOutBGMusic(2000.0);
			this._genericSounds.fadeInBGMusic(2000.0);
		}
		
		
		/// <summary>
		/// Wraps stopBGMusic as a FuncAction so a subclass can place the music swap at a chosen
		/// step of its sequence.
		/// </summary>
		public virtual  global::Evtero.Actions.AbstractAction fadeMusicAction()
		{
			global::lorvinor.presenters.popup.leagueend.LeagueEndPopup popup = this;
			return new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.popup.leagueend.LeagueEndPopup_fadeMusicAction_168__Fun(popup).Delegate), true);
		}
		
		
		/// <summary>
		/// Left empty, so no sound plays through these show and hide hooks; the sound set handles
		/// audio instead.
		/// </summary>
		public override  void playShowSound()
		{
		}
		
		
		public override  void playHideSound()
		{
		}
		
		
		/// <summary>
		/// Back closes with false, whereas the subclasses' sequences close with true.
		/// </summary>
		public override  void onBackButton()
		{
			this.doClose(new global::lorvinor.presenters.popup.leagueend.LeagueEndedPopupResult(false));
		}
		
		
		public lorvinor.presenters.popup.leagueend.LeagueEndData _data;
		
		/// <summary>
		/// Shared by onShow and subclass sequences. Setting Action replaces the current sequence,
		/// and Dispose ends it.
		/// </summary>
		public global::Evtero.Actions.ActionActivator _activator;
		
		public global::lorvinor.presenters.leaguelogos.LeagueLogoInEndPopupView _prevLeagueIcon;
		
		public global::lorvinor.controllers.analytics.IAnalyticsTracker _analyticsTracker;
		
		public global::lorvinor.sound.SoundController _soundController;
		
		/// <summary>
		/// Created by setupSounds. Until that runs, onParamEventOccured, startBGMusic and Dispose
		/// have no sound set to use.
		/// </summary>
		public global::lorvinor.sound.LeagueEndedPopupSounds _popupSounds;
		
		public global::momo.system.ParamEventFilter _eventFilter;
		
	}
}
