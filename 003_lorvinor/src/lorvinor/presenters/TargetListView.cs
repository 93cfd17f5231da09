/*
 * Drives a league standings panel: a league logo, a countdown timer, up to three competitor rows
 * placed in five fixed slot containers, two glow nodes and a progress message popup. Scene nodes
 * are resolved by id in initializeComponents, then the constructor attaches sounds, the logo view
 * and the timer, and hooks a parameter-event filter onto the content node so frame events become
 * sounds. Callers feed data through setLeagueData, set_competitorsData and setProgressMessage, and
 * make things visible by sending string events to node state machines. The animation builders
 * return action sequences that start a state transition, let a closure update rows, wait on a
 * condition built over the default_state state and then clean up.
 */
using System;
using Evtero;
using Evtero.Fsm;
using Evtero.Events;
using Evtero.Scene.V3;
using Evtero.Components;
using Evtero.Content;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Models;
using Evtero.Utils;
using lorvinor.utils;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.presenters.leaguelogos;
using sydenor.common.ui;
using sydenor.common.ui.controls;
using sm.shared;
using momo.system;
using momo.signals;
using momo.ext.actions;
using haxe.root;
using haxe.lang;

namespace lorvinor.presenters
{
	public class TargetListView : UIControl
	{
		/// <summary>
		/// Builds the static __meta__ object once for the type. It is an outer dynamic object
		/// holding one inner dynamic object, whose single entry is an array with one content path
		/// string.
		/// </summary>
		static TargetListView()
		{
			object temp1 = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Games/League/League.object"})}, new int[]{}, new double[]{});
			TargetListView.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{temp1}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// Wires the view in a fixed order. The body reads _logoLeague, _timer and _contentLeague
		/// and lists the five slot containers, so initializeComponents must have filled those
		/// fields before this body runs. If they are null, initLeagueLogo, initLeagueTimer and the
		/// filter registration fail on first use. abTestProvider is read once here for the timer
		/// and is not kept.
		/// </summary>
		public TargetListView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::sm.shared.UIFactory uiFactory, global::lorvinor.data.providers.ABTestProvider abTestProvider, global::lorvinor.sound.SoundController soundController) : base(((global::Evtero.Scene.V3.ContainerNode) (rootSceneObject) ), ((global::Evtero.Content.IHierarchicContentManager) (contentManager) ))
		{
			this._paramFilter = new global::momo.system.ParamEventFilter();
			this._messageShown = false;
			this._leagueEnded = false;
			this._uiFactory = uiFactory;
			this._soundController = soundController;
			// The sound set is fetched from the shared controller and added as a child node, so it
			// sits in this view's scene subtree. Every sound played below goes through _sounds.
			this._sounds = this._soundController.getTargetListSounds();
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._sounds) ));
			this.initLeagueLogo();
			this.initLeagueTimer(abTestProvider.hoursTillCountDown());
			// Subscribes by name. Dispose removes a newly built closure with the same target,
			// method name and id, so these three values must stay identical in both places for the
			// unsubscription to match.
			this._paramFilter.onParamEvent.add(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
			((global::Evtero.Scene.V3.ContainerNode) (this._contentLeague) ).EventFilters.Add(((global::Evtero.Events.IEventFilter) (this._paramFilter) ));
			// Slot order matters: index 0 is above, 1 up, 2 center, 3 down, 4 below.
			// set_competitorsData writes indices 1 to 3, stepDownAnimation and
			// downToTheLastAnimation read index 3, downFromTheFirstAnimation reads index 2, and
			// leaguePointsWorldPosition scans indices 1 to 3.
			this._userContainers = new global::Array<object>(new object[]{this._userAbove, this._userUp, this._userCenter, this._userDown, this._userBelow});
			// Created here so it exists before any row does. Rows made by
			// createNewPlayerItemAndListen forward their clicks through onPlayerSelected into this
			// signal.
			this.targetListPlayerSelected = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
			// One image cache shared by every competitor row this view creates. Dispose disposes
			// it and clears the field.
			this._listCache = new global::sydenor.common.ui.controls.WebImageCache(default(global::haxe.lang.Null<int>));
		}
		
		
		/// <summary>
		/// Static metadata object filled by the static constructor.
		/// </summary>
		public static object __meta__;

		
		/// <summary>
		/// Resolves scene nodes by id in parent-then-child order: the panel from the root scene
		/// object; the timer text, logo holder and content node from the panel; and the slot
		/// containers and glow nodes from the content node. A child lookup needs its parent field
		/// already assigned, so these lines cannot be reordered freely. The base implementation
		/// runs last, after every field here is set.
		/// </summary>
		public override void initializeComponents()
		{
			this._panelLeague = ((global::Evtero.Scene.V3.ControlNode) (this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("panelLeague")) );
			this._timer = ((global::Evtero.Scene.V3.BitmapTextNode) (this._panelLeague.FindById<global::Evtero.Scene.V3.BitmapTextNode>("timer")) );
			this._logoLeague = ((global::Evtero.Scene.V3.ContainerNode) (this._panelLeague.FindById<global::Evtero.Scene.V3.ContainerNode>("logoLeague")) );
			this._contentLeague = ((global::Evtero.Scene.V3.ControlNode) (this._panelLeague.FindById<global::Evtero.Scene.V3.ControlNode>("contentLeague")) );
			this._userDown = ((global::Evtero.Scene.V3.RenderStatesNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.RenderStatesNode>("userDown")) );
			this._userUp = ((global::Evtero.Scene.V3.RenderStatesNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.RenderStatesNode>("userUp")) );
			this._userAbove = ((global::Evtero.Scene.V3.RenderStatesNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.RenderStatesNode>("userAbove")) );
			this._userBelow = ((global::Evtero.Scene.V3.ContainerNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.ContainerNode>("userBelow")) );
			this._userCenter = ((global::Evtero.Scene.V3.ContainerNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.ContainerNode>("userCenter")) );
			this._big_glow = ((global::Evtero.Scene.V3.ControlNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.ControlNode>("big_glow")) );
			this._user_glow = ((global::Evtero.Scene.V3.ControlNode) (this._contentLeague.FindById<global::Evtero.Scene.V3.ControlNode>("user_glow")) );
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// Sends league_show to the panel's state machine. This and the helpers below each wrap one
		/// string event for one node. Several of the same strings (center_to_up, to_first,
		/// first_to_center, center_to_down, to_last, last_to_up and the jump_ and rocket_ ids) are
		/// also passed to stateEnterAction by the animation builders, so renaming one must change
		/// both uses.
		/// </summary>
		public virtual void panelLeague_LeagueShow()
		{
			this._panelLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("league_show")) ));
		}
		
		
		/// <summary>
		/// Reached from showPanel when the league had already ended, and from onLeagueFinished when
		/// the countdown runs out.
		/// </summary>
		public virtual void panelLeague_LeagueEndedShow()
		{
			this._panelLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("league_ended_show")) ));
		}
		
		
		public virtual void contentLeague_CalculatingHide()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("calculating_hide")) ));
		}
		
		
		public virtual void contentLeague_CalculatingShow()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("calculating_show")) ));
		}
		
		
		/// <summary>
		/// default_state is also the state the animation builders look up and build their wait
		/// conditions over.
		/// </summary>
		public virtual void contentLeague_DefaultState()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("default_state")) ));
		}
		
		
		public virtual void contentLeague_CenterToUp()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("center_to_up")) ));
		}
		
		
		public virtual void contentLeague_ToFirst()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("to_first")) ));
		}
		
		
		public virtual void contentLeague_FirstToCenter()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("first_to_center")) ));
		}
		
		
		public virtual void contentLeague_CenterToDown()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("center_to_down")) ));
		}
		
		
		public virtual void contentLeague_ToLast()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("to_last")) ));
		}
		
		
		public virtual void contentLeague_LastToUp()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("last_to_up")) ));
		}
		
		
		public virtual void contentLeague_JumpCenterToCenter()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("jump_center_to_center")) ));
		}
		
		
		public virtual void contentLeague_JumpLastToCenter()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("jump_last_to_center")) ));
		}
		
		
		public virtual void contentLeague_JumpCenterToFirst()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("jump_center_to_first")) ));
		}
		
		
		public virtual void contentLeague_JumpLastToFirst()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("jump_last_to_first")) ));
		}
		
		
		public virtual void contentLeague_RocketCenterToCenter()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("rocket_center_to_center")) ));
		}
		
		
		public virtual void contentLeague_RocketLastToCenter()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("rocket_last_to_center")) ));
		}
		
		
		public virtual void contentLeague_RocketCenterToFirst()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("rocket_center_to_first")) ));
		}
		
		
		public virtual void contentLeague_RocketLastToFirst()
		{
			this._contentLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("rocket_last_to_first")) ));
		}
		
		
		/// <summary>
		/// Glow helpers for the big glow node. setGlowColor always pairs each one with the matching
		/// user_glow helper.
		/// </summary>
		public virtual void big_glow_GlowPromoted()
		{
			this._big_glow.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("glow_promoted")) ));
		}
		
		
		public virtual void big_glow_GlowStaying()
		{
			this._big_glow.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("glow_staying")) ));
		}
		
		
		public virtual void big_glow_GlowDemoted()
		{
			this._big_glow.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("glow_demoted")) ));
		}
		
		
		public virtual void user_glow_GlowPromoted()
		{
			this._user_glow.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("glow_promoted")) ));
		}
		
		
		public virtual void user_glow_GlowStaying()
		{
			this._user_glow.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("glow_staying")) ));
		}
		
		
		public virtual void user_glow_GlowDemoted()
		{
			this._user_glow.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("glow_demoted")) ));
		}
		
		
		/// <summary>
		/// The messageLeague helpers dereference _messageLeague, which is set only by
		/// setMessageView. Calling them before that fails on a null node.
		/// </summary>
		public virtual void messageLeague_MessageEmpty()
		{
			this._messageLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("message_empty")) ));
		}
		
		
		public virtual void messageLeague_MessageShow()
		{
			this._messageLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("message_show")) ));
		}
		
		
		public virtual void messageLeague_MessageHide()
		{
			this._messageLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("message_hide")) ));
		}
		
		
		/// <summary>
		/// Sent by showProgressMessage instead of message_show when a message is already on screen.
		/// </summary>
		public virtual void messageLeague_MessageChange()
		{
			this._messageLeague.StateMachine.SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("message_change")) ));
		}
		
		
		/// <summary>
		/// Builds the logo view through the UI factory and parents it under the logo holder found
		/// in initializeComponents. setLeagueData later chooses which league logo it shows.
		/// </summary>
		public virtual void initLeagueLogo()
		{
			this._leagueLogoImage = this._uiFactory.createAndInitialize<global::lorvinor.presenters.leaguelogos.LeagueLogosInGameView>(typeof(global::lorvinor.presenters.leaguelogos.LeagueLogosInGameView));
			this._logoLeague.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueLogoImage) ));
		}
		
		
		/// <summary>
		/// Creates the countdown bound to the timer text node, with hoursTillCountDown wrapped as a
		/// non-null optional value and null passed as the third argument. The finish handler is
		/// then added to the timer's signal by hand, and the timer is made a child of this view.
		/// </summary>
		public virtual void initLeagueTimer(int hoursTillCountDown)
		{
			this._leagueTimer = new global::lorvinor.presenters.FormattedCountDownTimerControl(this.Game, this._timer, null, new global::haxe.lang.Null<int>(hoursTillCountDown, true));
			global::momo.signals.SignalBase0 countDownFinished = this._leagueTimer.onCountDownFinished;
			global::haxe.lang.Function onFinished = new global::haxe.lang.Closure(this, "onLeagueFinished", 2138305472);
			// Inline slot registration. With no slots yet, the first handler is stored as the
			// single slot. If a single slot is already present, it is moved into a new array and
			// the new handler is pushed after it. For example, an empty signal ends with
			// _singleSlot set and _slots null, while a signal holding one handler ends with a
			// two-element array and _singleSlot null.
			if (countDownFinished._slots == null)
			{
				if (countDownFinished._singleSlot == null)
				{
					countDownFinished._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (onFinished) ), false);
				}
				else
				{
					countDownFinished._slots = new global::Array<object>(new object[]{countDownFinished._singleSlot});
					countDownFinished._singleSlot = null;
				}
			}
			// Runs after the block above, so it pushes both when an array already existed and when
			// one was just created from the single slot. It is skipped when the handler was stored
			// as the single slot.
			if (countDownFinished._slots != null)
			{
				countDownFinished._slots.push(new global::momo.signals.SignalSlot<object>(((object) (onFinished) ), false));
			}
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._leagueTimer) ));
		}
		
		
		/// <summary>
		/// Must be called before any message method. It stores the popup node and resolves its
		/// title and txt text nodes, which showProgressMessage and updateProgressMessage write to.
		/// </summary>
		public virtual void setMessageView(global::Evtero.Scene.V3.ControlNode message)
		{
			this._messageLeague = message;
			this._title = ((global::Evtero.Scene.V3.BitmapTextNode) (this._messageLeague.FindById<global::Evtero.Scene.V3.BitmapTextNode>("title")) );
			this._txt = ((global::Evtero.Scene.V3.BitmapTextNode) (this._messageLeague.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt")) );
		}
		
		
		/// <summary>
		/// Picks the panel state from _leagueEnded, so setLeagueData should run first. Only the
		/// running-league branch plays the appearance sound.
		/// </summary>
		public virtual void showPanel()
		{
			if (this._leagueEnded)
			{
				this.panelLeague_LeagueEndedShow();
			}
			else
			{
				this._sounds.playSound("targetlistAppears", default(global::haxe.lang.Null<bool>));
				this.panelLeague_LeagueShow();
			}
		}
		
		
		/// <summary>
		/// A zero time left marks the league as ended and leaves the timer untouched. Any other
		/// value clears the flag and loads the timer. Neither branch changes the panel state; that
		/// follows on the next showPanel call or on onLeagueFinished.
		/// </summary>
		public virtual void setLeagueData(int leagueId, string endTime)
		{
			this._leagueLogoImage.setLogoForLeagueId(leagueId);
			global::momo.system.Time timeLeft = global::lorvinor.utils.DateUtils.timeTillDateString(endTime);
			if (timeLeft.isZero())
			{
				this._leagueEnded = true;
			}
			else
			{
				this._leagueEnded = false;
				this._leagueTimer.setTime(timeLeft);
			}
		}
		
		
		/// <summary>
		/// Subtracts elapsed milliseconds from the timer's current time, which the division by 1000
		/// treats as seconds. For example, a difference of 2500 ms lowers it by 2.5. Does nothing
		/// if no timer has been created.
		/// </summary>
		public virtual void reduceLeagueTimer(double timeDiffMillis)
		{
			if (this._leagueTimer != null)
			{
				global::lorvinor.presenters.CountDownTimerControl timer = this._leagueTimer;
				timer.set_currentTime(timer.get_currentTime() - (timeDiffMillis / 1000.0));
			}
		}
		
		
		/// <summary>
		/// Fills the middle three slots: model i goes into slot container i + 1, so index 0 lands
		/// in up, 1 in center and 2 in down. A non-null model reuses the row with id user, or
		/// creates one and tags it with that id. A null model removes an existing row with dispose
		/// mode. Only the first three entries are read, and the array is returned as given.
		/// </summary>
		public virtual global::Array<object> set_competitorsData(global::Array<object> itemModels)
		{
			int index = 0;
			while (( index < 3 ))
			{
				int i = index++;
				global::lorvinor.models.CompetitorModel itemModel = ((global::lorvinor.models.CompetitorModel) (itemModels[i]) );
				global::Evtero.Scene.V3.ContainerNode itemContainer = ((global::Evtero.Scene.V3.ContainerNode) (this._userContainers[( i + 1 )]) );
				global::lorvinor.presenters.TargetListCompetitorView playerItem = ((global::lorvinor.presenters.TargetListCompetitorView) (itemContainer.FindById<global::lorvinor.presenters.TargetListCompetitorView>("user")) );
				if (itemModel != default(global::lorvinor.models.CompetitorModel))
				{
					if (playerItem == default(global::lorvinor.presenters.TargetListCompetitorView))
					{
						playerItem = this.createNewPlayerItemAndListen();
						// The id user is what getCompetitorView and later calls of this method
						// search for. Without it, the row would not be found next time and a
						// second row would be added to the same slot.
						playerItem.Id = "user";
						itemContainer.AddChild(((global::Evtero.Scene.V3.AbstractNode) (playerItem) ));
					}
					playerItem.setData(itemModel);
				}
				else
				{
					if (playerItem != default(global::lorvinor.presenters.TargetListCompetitorView))
					{
						// After removal, FindById no longer finds a row in this slot, so a later
						// non-null model for it gets a freshly created row.
						itemContainer.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (playerItem) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
					}
				}
			}
			return itemModels;
		}
		
		
		/// <summary>
		/// Clearing BlockEvents lets input reach this control and its rows again. disable sets the
		/// flag back to true.
		/// </summary>
		public virtual void enable()
		{
			this.BlockEvents = false;
		}
		
		
		public virtual void disable()
		{
			this.BlockEvents = true;
		}
		
		
		/// <summary>
		/// The cleanup block is skipped when IsDisposed already reports true. The base dispose runs
		/// in either case. The block disposes the shared image cache, detaches the timer finish
		/// handler and drops the parameter-event subscription.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (! (this.IsDisposed))
			{
				this._listCache.dispose();
				this._listCache = default(global::sydenor.common.ui.controls.IWebImageCache);
				this.disposeLeagueTimer();
				// Rebuilds the closure with the same name and id used in the constructor so the
				// filter's signal can match and drop the original subscription.
				this._paramFilter.onParamEvent.remove(new global::haxe.lang.Closure(this, "onParamEventOccured", 262112095));
			}
			base.Dispose(disposing);
		}
		
		
		/// <summary>
		/// Detaches only the finish handler from the timer's signal; the timer node stays a child
		/// of this view. Relies on _leagueTimer being set, which the constructor does through
		/// initLeagueTimer.
		/// </summary>
		public virtual void disposeLeagueTimer()
		{
			this._leagueTimer.onCountDownFinished.remove(new global::haxe.lang.Closure(this, "onLeagueFinished", 2138305472));
		}
		
		
		/// <summary>
		/// The index follows _userContainers order, 0 above through 4 below. The row is found by
		/// its id user, so a slot whose row was never created or was removed yields whatever
		/// FindById returns for a missing id. leaguePointsWorldPosition checks for the default
		/// value before using the result.
		/// </summary>
		public virtual global::lorvinor.presenters.TargetListCompetitorView getCompetitorView(int index)
		{
			global::Evtero.Scene.V3.ContainerNode _userContainer = ((global::Evtero.Scene.V3.ContainerNode) (this._userContainers[index]) );
			global::lorvinor.presenters.TargetListCompetitorView itemView = ((global::lorvinor.presenters.TargetListCompetitorView) (_userContainer.FindById<global::lorvinor.presenters.TargetListCompetitorView>("user")) );
			return itemView;
		}
		
		
		/// <summary>
		/// Handler for the countdown finish signal. It sets the ended flag and switches the panel
		/// to its ended state at once, without waiting for showPanel.
		/// </summary>
		public virtual void onLeagueFinished()
		{
			this._leagueEnded = true;
			this.panelLeague_LeagueEndedShow();
		}
		
		
		/// <summary>
		/// Each call creates a new row through the factory and gives it the shared image cache. It
		/// then subscribes onPlayerSelected to the row's clicked signal, using the same
		/// single-slot-or-array logic as the timer registration. The caller decides where the
		/// returned row is parented: set_competitorsData adds it to a slot, and the animation
		/// builders hand it to their update closures.
		/// </summary>
		public virtual global::lorvinor.presenters.TargetListCompetitorView createNewPlayerItemAndListen()
		{
			global::lorvinor.presenters.TargetListCompetitorView item = this._uiFactory.createAndInitialize<global::lorvinor.presenters.TargetListCompetitorView>(typeof(global::lorvinor.presenters.TargetListCompetitorView));
			item.setupWebImage(this._listCache);
			global::momo.signals.SignalBase1<double> clicked = item.clicked;
			global::haxe.lang.Function onClicked = new global::haxe.lang.Closure(this, "onPlayerSelected", 1342810203);
			if (clicked._slots == null)
			{
				if (clicked._singleSlot == null)
				{
					clicked._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (onClicked) ), false);
				}
				else
				{
					clicked._slots = new global::Array<object>(new object[]{clicked._singleSlot});
					clicked._singleSlot = null;
				}
			}
			if (clicked._slots != null)
			{
				clicked._slots.push(new global::momo.signals.SignalSlot<object>(((object) (onClicked) ), false));
			}
			return item;
		}
		
		
		/// <summary>
		/// Forwards the clicked row's player id unchanged to targetListPlayerSelected.
		/// </summary>
		public virtual void onPlayerSelected(double playerId)
		{
			this.targetListPlayerSelected.emit(playerId);
		}
		
		
		/// <summary>
		/// Maps frame event names from the content node to sounds. Most names play a sound of the
		/// same name. Three are renamed: popup plays cellPopsOutOfTheList, blink plays
		/// cellShinePass and return plays cellReturningToList. Any name outside the listed ones
		/// plays nothing and is logged instead.
		/// </summary>
		public virtual void onParamEventOccured(string eventName)
		{
			// First group of six names. Within it each name is tested in turn, and the final else
			// can only be mainBooster because the outer test admits just these six.
			if (( ( ( ( ( string.Equals(eventName, "popup") || string.Equals(eventName, "blink") ) || string.Equals(eventName, "return") ) || string.Equals(eventName, "cellPpopsOut") ) || string.Equals(eventName, "shinePass") ) || string.Equals(eventName, "mainBooster") ))
			{
				if (string.Equals(eventName, "popup"))
				{
					this._sounds.playSound("cellPopsOutOfTheList", default(global::haxe.lang.Null<bool>));
				}
				else
				{
					if (string.Equals(eventName, "blink"))
					{
						this._sounds.playSound("cellShinePass", default(global::haxe.lang.Null<bool>));
					}
					else
					{
						if (string.Equals(eventName, "return"))
						{
							this._sounds.playSound("cellReturningToList", default(global::haxe.lang.Null<bool>));
						}
						else
						{
							if (string.Equals(eventName, "cellPpopsOut"))
							{
								this._sounds.playSound("cellPpopsOut", default(global::haxe.lang.Null<bool>));
							}
							else
							{
								if (string.Equals(eventName, "shinePass"))
								{
									this._sounds.playSound("shinePass", default(global::haxe.lang.Null<bool>));
								}
								else
								{
									this._sounds.playSound("mainBooster", default(global::haxe.lang.Null<bool>));
								}
							}
						}
					}
				}
			}
			else
			{
				// cellReturningToList plays the same sound as return in the first group. The last
				// else here can only be scrollDown.
				if (( ( string.Equals(eventName, "cellReturningToList") || string.Equals(eventName, "crowdCheering") ) || string.Equals(eventName, "scrollDown") ))
				{
					if (string.Equals(eventName, "cellReturningToList"))
					{
						this._sounds.playSound("cellReturningToList", default(global::haxe.lang.Null<bool>));
					}
					else
					{
						if (string.Equals(eventName, "crowdCheering"))
						{
							this._sounds.playSound("crowdCheering", default(global::haxe.lang.Null<bool>));
						}
						else
						{
							this._sounds.playSound("scrollDown", default(global::haxe.lang.Null<bool>));
						}
					}
				}
				else
				{
					// Third group; its final else can only be cellLaunchSparks.
					if (( ( string.Equals(eventName, "cellBigPopping") || string.Equals(eventName, "cellPowerAccumulation") ) || string.Equals(eventName, "cellLaunchSparks") ))
					{
						if (string.Equals(eventName, "cellBigPopping"))
						{
							this._sounds.playSound("cellBigPopping", default(global::haxe.lang.Null<bool>));
						}
						else
						{
							if (string.Equals(eventName, "cellPowerAccumulation"))
							{
								this._sounds.playSound("cellPowerAccumulation", default(global::haxe.lang.Null<bool>));
							}
							else
							{
								this._sounds.playSound("cellLaunchSparks", default(global::haxe.lang.Null<bool>));
							}
						}
					}
					else
					{
						// mainBoosterLights is the last named case; anything that reaches the
						// following else is an unlisted name.
						if (string.Equals(eventName, "mainBoosterLights"))
						{
							this._sounds.playSound("mainBoosterLights", default(global::haxe.lang.Null<bool>));
						}
						else
						{
							// Unlisted event names are appended to the shared log list with a
							// fixed tag and the event name in quotes. The list is capped at 150:
							// when a push makes it 151 entries long, the oldest entry is shifted
							// off, leaving 150.
							string message = ((("[" + "TalleNo") + "] ") + (("ContentLeague. FrameEvent = '" + eventName) + "'"));
							global::lorvinor.log.PFLog.LOGS.push(message);
							if (( global::lorvinor.log.PFLog.LOGS.length > 150 ))
							{
								global::lorvinor.log.PFLog.LOGS.shift();
							}
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Builds the step-by-step climb of the user through the competitor list. It notes whether
		/// the last entry was null, drops the first null, then walks adjacent pairs (i, i + 1) from
		/// the start. Steps are produced only once the user's entry has been seen. Each step is put
		/// at the front of the list, so the returned sequence plays the highest pair first.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction climbingUpAnimation(global::Array<object> competitors)
		{
			global::Array<object> actions = new global::Array<object>(new object[]{});
			// Must be read before the remove below, because after removal the last element is a
			// real competitor. A null last entry selects upFromTheLastAnimation for the final
			// pair.
			bool wasEmptyOpponent = (((global::lorvinor.models.CompetitorModel) (competitors[( competitors.length - 1 )]) ) == default(global::lorvinor.models.CompetitorModel));
			// Haxe Array.remove drops only the first matching element, so at most one null is
			// removed here.
			competitors.remove(null);
			global::lorvinor.models.CompetitorModel user = default(global::lorvinor.models.CompetitorModel);
			int index = 0;
			// Pairs run from (0, 1) to (length - 2, length - 1). A list of one or no competitors
			// after removal yields an empty sequence.
			int count = ( competitors.length - 1 );
			while (( index < count ))
			{
				int i = index++;
				global::Evtero.Actions.AbstractAction action = default(global::Evtero.Actions.AbstractAction);
				global::lorvinor.models.CompetitorModel passedPlayerData = ((global::lorvinor.models.CompetitorModel) (competitors[i]) );
				global::lorvinor.models.CompetitorModel abovePlayerData = ((global::lorvinor.models.CompetitorModel) (competitors[( i + 1 )]) );
				// Earlier pairs produce no step because user is still null. The copy keeps the
				// list's own user model unchanged.
				if (passedPlayerData.isYou)
				{
					user = passedPlayerData.copy();
				}
				if (user != default(global::lorvinor.models.CompetitorModel))
				{
					// i == 0 is reached here only when the user is the first entry. It produces
					// the to_first animation with the entry above.
					if (i == 0)
					{
						action = this.upToTheFirstAnimation(abovePlayerData, user);
					}
					else
					{
						// Final pair when the list originally ended in null. The user copy takes a
						// position one less than the entry above and the status of the entry being
						// passed, and the last_to_up animation is used.
						if (( ( i == ( competitors.length - 2 ) ) && wasEmptyOpponent ))
						{
							global::lorvinor.models.CompetitorModel user1 = user.copy();
							user1.position = ( abovePlayerData.position - 1 );
							user1.status = passedPlayerData.status;
							action = this.upFromTheLastAnimation(abovePlayerData, user1);
						}
						else
						{
							// newStatus keeps the passed entry's status before passedPlayerData is
							// swapped. If the passed entry is the user, the entry before it is
							// used instead. Otherwise a copy takes the status of the entry before
							// it, leaving the list's model unchanged.
							int newStatus = passedPlayerData.status;
							if (passedPlayerData.isYou)
							{
								passedPlayerData = ((global::lorvinor.models.CompetitorModel) (competitors[( i - 1 )]) );
							}
							else
							{
								if (( i > 0 ))
								{
									passedPlayerData = passedPlayerData.copy();
									passedPlayerData.status = ((global::lorvinor.models.CompetitorModel) (competitors[( i - 1 )]) ).status;
								}
							}
							// Example with [A, you, C, D] and no null. i = 0 is skipped. i = 1
							// passes you, so stepUpAnimation gets C, A and your status. i = 2
							// passes C and gets D, a copy of C carrying your status, and C's
							// status. The i = 2 step ends up first in the sequence.
							action = this.stepUpAnimation(abovePlayerData, passedPlayerData, newStatus);
						}
					}
					actions.unshift(((object) (action) ));
				}
			}
			global::Evtero.Actions.Sequence climbingAnimation = default(global::Evtero.Actions.Sequence);
			// Copies the untyped Haxe array into a typed array, because Sequence is built from an
			// AbstractAction[].
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int retIndex = 0;
			int retCount = actions.length;
			while (( retIndex < retCount ))
			{
				int i = retIndex++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			climbingAnimation = new global::Evtero.Actions.Sequence(ret);
			return climbingAnimation;
		}
		
		
		/// <summary>
		/// Builds one step-up move. A new row shows a copy of the second argument placed two
		/// positions before the first argument; for example, a first argument at position 7 gives a
		/// row at position 5. The list model itself is not modified. The sequence order is updater,
		/// wait, then clearing the listeners of the shared param filter.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction stepUpAnimation(global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.models.CompetitorModel abovePlayerData, int userStatus)
		{
			global::lorvinor.presenters.TargetListView self = this;
			// The enter action of center_to_up and the default_state state are fetched while the
			// action is built. The updater closure captures both, together with the status, both
			// models, the new row and this view.
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("center_to_up", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::lorvinor.presenters.TargetListCompetitorView nextPlayerItem = this.createNewPlayerItemAndListen();
			abovePlayerData = abovePlayerData.copy();
			abovePlayerData.position = ( passedPlayerData.position - 2 );
			nextPlayerItem.setData(abovePlayerData);
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_stepUpAnimation_496__Fun(userStatus, passedPlayerData, defaultState, transitionInAction, abovePlayerData, nextPlayerItem, self).Delegate), true);
			// The wait condition is a closure over default_state. It is passed to WaitAction
			// inside an options object with a single entry, and the wait sits between the updater
			// and the cleanup step.
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_stepUpAnimation_536__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			// Third step: clears every listener registered on _paramFilter.
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Variant for the user leaving the last slot. It uses the last_to_up enter action, creates
		/// no new row, and runs its updater as a FuncIntervalAction that receives the user model
		/// prepared by climbingUpAnimation and the entry above.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction upFromTheLastAnimation(global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.models.CompetitorModel userData)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("last_to_up", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncIntervalAction updaterAction = new global::Evtero.Actions.FuncIntervalAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_upFromTheLastAnimation_546__Fun(userData, passedPlayerData, transitionInAction, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_upFromTheLastAnimation_582__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Variant for the user reaching the first slot. It uses the to_first enter action and,
		/// like upFromTheLastAnimation, builds no row of its own; its updater also captures the
		/// default state.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction upToTheFirstAnimation(global::lorvinor.models.CompetitorModel passedPlayerData, global::lorvinor.models.CompetitorModel userData)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("to_first", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncIntervalAction updaterAction = new global::Evtero.Actions.FuncIntervalAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_upToTheFirstAnimation_592__Fun(userData, transitionInAction, passedPlayerData, defaultState, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_upToTheFirstAnimation_627__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Sets both glow nodes from a status id: 1 is promoted, 2 staying, 3 demoted. Any other
		/// value sends nothing and leaves the glows as they are.
		/// </summary>
		public virtual void setGlowColor(int statusId)
		{
			switch (statusId)
			{
				case 1:
				{
					this.big_glow_GlowPromoted();
					this.user_glow_GlowPromoted();
					break;
				}
				
				
				case 2:
				{
					this.big_glow_GlowStaying();
					this.user_glow_GlowStaying();
					break;
				}
				
				
				case 3:
				{
					this.big_glow_GlowDemoted();
					this.user_glow_GlowDemoted();
					break;
				}
				
			}
		}
		
		
		/// <summary>
		/// Chooses one of four jump animations from two tests: whether the last entry is null and
		/// whether the first entry is the user. Null last with the user first gives last-to-first;
		/// null last otherwise gives last-to-center; a real last entry with the user first gives
		/// center-to-first; the remaining case gives center-to-center. The array is passed on
		/// unchanged, and no null is removed here.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction jumpUpAnimation(global::Array<object> competitors)
		{
			if (((global::lorvinor.models.CompetitorModel) (competitors[( competitors.length - 1 )]) ) == default(global::lorvinor.models.CompetitorModel))
			{
				if (((global::lorvinor.models.CompetitorModel) (competitors[0]) ).isYou)
				{
					return this.jumpLastToFirstAnimation(competitors);
				}
				return this.jumpLastToCenterAnimation(competitors);
			}
			if (((global::lorvinor.models.CompetitorModel) (competitors[0]) ).isYou)
			{
				return this.jumpCenterToFirstAnimation(competitors);
			}
			return this.jumpCenterToCenterAnimation(competitors);
		}
		
		
		/// <summary>
		/// Center-to-center jump. A new row is built from entry 3, the start position comes from
		/// entry 1 and the target from the last entry. moveDelta is a 24th of the gap: from
		/// position 40 to position 16 it is (16 - 40) / 24 = -1.0. Needs at least four entries.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction jumpCenterToCenterAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstModel = ((global::lorvinor.models.CompetitorModel) (competitors[3]) );
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstModel);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[1]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 1 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("jump_center_to_center", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			// The updater captures the start and target positions, the per-step delta, the full
			// list and the new row. The wait and the filter cleanup follow, as in the step
			// animations.
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpCenterToCenterAnimation_689__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_jumpCenterToCenterAnimation_730__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Last-to-center jump, chosen when the last entry is null, so the real target is the entry
		/// at wholeLength - 2. The first row shows a copy of the entry at wholeLength - 3 carrying
		/// the status and position of the entry at wholeLength - 4, and a second row shows entry 3.
		/// With six entries, the copy comes from entry 3 with entry 2's status and position, and
		/// the target is entry 4's position.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction jumpLastToCenterAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstComp = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 3 )]) ).copy();
			firstComp.status = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).status;
			firstComp.position = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).position;
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstComp);
			global::lorvinor.models.CompetitorModel lastComp = ((global::lorvinor.models.CompetitorModel) (competitors[3]) );
			global::lorvinor.presenters.TargetListCompetitorView lastListNode = this.createNewPlayerItemAndListen();
			lastListNode.setData(lastComp);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[1]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 2 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("jump_last_to_center", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_761__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, wholeLength, lastListNode, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_jumpLastToCenterAnimation_817__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Last-to-first jump. The first row is prepared as in jumpLastToCenterAnimation, but the
		/// second row shows entry 2 and the start position comes from entry 0, which is the user's
		/// entry when reached through jumpUpAnimation.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction jumpLastToFirstAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstComp = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 3 )]) ).copy();
			firstComp.status = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).status;
			firstComp.position = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).position;
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstComp);
			global::lorvinor.models.CompetitorModel secondComp = ((global::lorvinor.models.CompetitorModel) (competitors[2]) );
			global::lorvinor.presenters.TargetListCompetitorView secondListNode = this.createNewPlayerItemAndListen();
			secondListNode.setData(secondComp);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[0]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 2 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("jump_last_to_first", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpLastToFirstAnimation_848__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, wholeLength, secondListNode, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_jumpLastToFirstAnimation_907__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Center-to-first jump, reached from jumpUpAnimation when the user is entry 0 and the last
		/// entry is real. One new row shows entry 2, and the move runs from entry 0's position to
		/// the last entry's position in 24ths, as in the other jumps.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction jumpCenterToFirstAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstComp = ((global::lorvinor.models.CompetitorModel) (competitors[2]) );
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstComp);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[0]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 1 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("jump_center_to_first", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_930__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_jumpCenterToFirstAnimation_973__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Same four-way choice as jumpUpAnimation, applied to the rocket variants.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction rocketUpAnimation(global::Array<object> competitors)
		{
			if (((global::lorvinor.models.CompetitorModel) (competitors[( competitors.length - 1 )]) ) == default(global::lorvinor.models.CompetitorModel))
			{
				if (((global::lorvinor.models.CompetitorModel) (competitors[0]) ).isYou)
				{
					return this.rocketLastToFirstAnimation(competitors);
				}
				return this.rocketLastToCenterAnimation(competitors);
			}
			if (((global::lorvinor.models.CompetitorModel) (competitors[0]) ).isYou)
			{
				return this.rocketCenterToFirstAnimation(competitors);
			}
			return this.rocketCenterToCenterAnimation(competitors);
		}
		
		
		/// <summary>
		/// Takes the same inputs and delta as jumpCenterToCenterAnimation but uses the
		/// rocket_center_to_center enter action. Its last step runs a closure bound to this view
		/// instead of clearing the filter directly.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction rocketCenterToCenterAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstModel = ((global::lorvinor.models.CompetitorModel) (competitors[3]) );
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstModel);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[1]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 1 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("rocket_center_to_center", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1021__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1066__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketCenterToCenterAnimation_1067__Fun(self).Delegate), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Rocket counterpart of jumpCenterToFirstAnimation: one row from entry 2 and a move from
		/// entry 0 to the last entry. Like the other rocket builders, it ends with a closure bound
		/// to this view.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction rocketCenterToFirstAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstComp = ((global::lorvinor.models.CompetitorModel) (competitors[2]) );
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstComp);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[0]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 1 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("rocket_center_to_first", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketCenterToFirstAnimation_1092__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_rocketCenterToFirstAnimation_1139__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketCenterToFirstAnimation_1140__Fun(self).Delegate), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Rocket counterpart of jumpLastToCenterAnimation, with the same two prepared rows and a
		/// target taken from the entry at wholeLength - 2.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction rocketLastToCenterAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstComp = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 3 )]) ).copy();
			firstComp.status = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).status;
			firstComp.position = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).position;
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstComp);
			global::lorvinor.models.CompetitorModel lastComp = ((global::lorvinor.models.CompetitorModel) (competitors[3]) );
			global::lorvinor.presenters.TargetListCompetitorView lastListNode = this.createNewPlayerItemAndListen();
			lastListNode.setData(lastComp);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[1]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 2 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("rocket_last_to_center", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1173__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, wholeLength, lastListNode, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1235__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToCenterAnimation_1236__Fun(self).Delegate), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Rocket counterpart of jumpLastToFirstAnimation: the first row is the adjusted copy, the
		/// second row shows entry 2, and the start position comes from entry 0.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction rocketLastToFirstAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			int wholeLength = competitors.length;
			global::lorvinor.models.CompetitorModel firstComp = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 3 )]) ).copy();
			firstComp.status = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).status;
			firstComp.position = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 4 )]) ).position;
			global::lorvinor.presenters.TargetListCompetitorView firstListNode = this.createNewPlayerItemAndListen();
			firstListNode.setData(firstComp);
			global::lorvinor.models.CompetitorModel secondComp = ((global::lorvinor.models.CompetitorModel) (competitors[2]) );
			global::lorvinor.presenters.TargetListCompetitorView secondListNode = this.createNewPlayerItemAndListen();
			secondListNode.setData(secondComp);
			global::lorvinor.models.CompetitorModel prevComp = ((global::lorvinor.models.CompetitorModel) (competitors[0]) );
			int newPos = ((global::lorvinor.models.CompetitorModel) (competitors[( wholeLength - 2 )]) ).position;
			int prevPos = prevComp.position;
			double moveDelta = ( ( newPos - prevPos ) / 24.0 );
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("rocket_last_to_first", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1269__Fun(prevComp, moveDelta, newPos, transitionInAction, prevPos, defaultState, competitors, wholeLength, secondListNode, firstListNode, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1333__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_rocketLastToFirstAnimation_1334__Fun(self).Delegate), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Mirror of climbingUpAnimation for a fall. It records whether the last entry is null,
		/// drops the first null, then walks pairs (i, i - 1) from the end of the list towards the
		/// start, producing steps once the user's entry has been seen. Steps go to the front, so
		/// the returned sequence plays the lowest pair first.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction goingDownAnimation(global::Array<object> competitors)
		{
			global::Array<object> actions = new global::Array<object>(new object[]{});
			bool wasEmptyOpponent = (((global::lorvinor.models.CompetitorModel) (competitors[( competitors.length - 1 )]) ) == default(global::lorvinor.models.CompetitorModel));
			competitors.remove(null);
			global::lorvinor.models.CompetitorModel user = default(global::lorvinor.models.CompetitorModel);
			// step runs from 1 - length up to -1 and i is its negation, so i goes from length - 1
			// down to 1. With four entries, i takes 3, 2, 1; with one or none, the loop does not
			// run.
			int step = ( 1 - competitors.length );
			int end = 0;
			while (( step < end ))
			{
				int current = step++;
				int i = - (current);
				global::Evtero.Actions.AbstractAction action = default(global::Evtero.Actions.AbstractAction);
				global::lorvinor.models.CompetitorModel passedPlayerData = ((global::lorvinor.models.CompetitorModel) (competitors[i]) );
				global::lorvinor.models.CompetitorModel belowPlayerData = ((global::lorvinor.models.CompetitorModel) (competitors[( i - 1 )]) );
				if (passedPlayerData.isYou)
				{
					user = passedPlayerData.copy();
				}
				if (user != default(global::lorvinor.models.CompetitorModel))
				{
					// Reaching position 1 below takes precedence over the other cases. The user
					// copy is placed at position 2 with the passed entry's status, and the
					// first_to_center animation is used.
					if (( belowPlayerData.position == 1 ))
					{
						global::lorvinor.models.CompetitorModel user1 = user.copy();
						user1.position = ( belowPlayerData.position + 1 );
						user1.status = passedPlayerData.status;
						action = this.downFromTheFirstAnimation(belowPlayerData, user1);
					}
					else
					{
						// i == length - 1 is the first pair visited, so this branch applies only
						// when the user is the last real entry and the list originally ended in
						// null.
						if (( ( i == ( competitors.length - 1 ) ) && wasEmptyOpponent ))
						{
							action = this.downToTheLastAnimation(belowPlayerData, user);
						}
						else
						{
							// Same substitution as when climbing, using the neighbour on the other
							// side. The user is replaced by the entry after it; any other entry is
							// copied with the status of the entry after it, unless it is already
							// the last one.
							int newStatus = passedPlayerData.status;
							if (passedPlayerData.isYou)
							{
								passedPlayerData = ((global::lorvinor.models.CompetitorModel) (competitors[( i + 1 )]) );
							}
							else
							{
								if (( i < ( competitors.length - 1 ) ))
								{
									passedPlayerData = passedPlayerData.copy();
									passedPlayerData.status = ((global::lorvinor.models.CompetitorModel) (competitors[( i + 1 )]) ).status;
								}
							}
							action = this.stepDownAnimation(belowPlayerData, passedPlayerData, newStatus);
						}
					}
					actions.unshift(((object) (action) ));
				}
			}
			global::Evtero.Actions.Sequence descendingAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			descendingAction = new global::Evtero.Actions.Sequence(ret);
			return descendingAction;
		}
		
		
		/// <summary>
		/// Builds one step-down move. A new row shows a copy of the second argument placed two
		/// positions after the first argument; for example, position 4 becomes 6. Before the
		/// updater, the row in the down slot dissolves the first argument's winning points. The
		/// sequence then continues with the wait and the filter cleanup.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction stepDownAnimation(global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.models.CompetitorModel belowPlayerData, int userStatus)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("center_to_down", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::lorvinor.presenters.TargetListCompetitorView nextPlayerItem = this.createNewPlayerItemAndListen();
			belowPlayerData = belowPlayerData.copy();
			belowPlayerData.position = ( passingPlayerData.position + 2 );
			nextPlayerItem.setData(belowPlayerData);
			// getCompetitorView(3) runs while the action is built, not when it plays.
			// goingDownAnimation builds every step first, so each step's dissolve is bound to
			// whichever row sits in the down slot at build time, and that row must exist then.
			global::Evtero.Actions.AbstractAction followCompetitorAnimation = this.getCompetitorView(3).dissolveWinningPointsAnimation(passingPlayerData.winningPoints);
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_stepDownAnimation_1401__Fun(userStatus, passingPlayerData, defaultState, transitionInAction, belowPlayerData, nextPlayerItem, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_stepDownAnimation_1419__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (followCompetitorAnimation) ), ((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Step for the user dropping to the last slot. It plays the down slot's dissolve of the
		/// passing entry's points first, then the to_last transition through an interval updater,
		/// then the wait and the filter cleanup. No new row is built.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction downToTheLastAnimation(global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.models.CompetitorModel userData)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("to_last", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.AbstractAction followCompetitorAnimation = this.getCompetitorView(3).dissolveWinningPointsAnimation(passingPlayerData.winningPoints);
			global::Evtero.Actions.FuncIntervalAction updaterAction = new global::Evtero.Actions.FuncIntervalAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1432__Fun(userData, transitionInAction, passingPlayerData, defaultState, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_downToTheLastAnimation_1448__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (followCompetitorAnimation) ), ((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Step for the user leaving first place. It dissolves the points from the center slot
		/// (index 2) rather than the down slot, then runs the first_to_center transition through an
		/// interval updater.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction downFromTheFirstAnimation(global::lorvinor.models.CompetitorModel passingPlayerData, global::lorvinor.models.CompetitorModel userData)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::Evtero.Actions.Interval.AbstractIntervalAction transitionInAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._contentLeague.stateEnterAction("first_to_center", default(global::Evtero.Fsm.BaseState))) );
			global::Evtero.Fsm.AbstractState defaultState = default(global::Evtero.Fsm.AbstractState);
			defaultState = ((global::Evtero.Fsm.AbstractState) (this._contentLeague.StateMachine.FindStateById("default_state")) );
			global::Evtero.Actions.AbstractAction followCompetitorAnimation = this.getCompetitorView(2).dissolveWinningPointsAnimation(passingPlayerData.winningPoints);
			global::Evtero.Actions.FuncIntervalAction updaterAction = new global::Evtero.Actions.FuncIntervalAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_downFromTheFirstAnimation_1461__Fun(userData, passingPlayerData, transitionInAction, self).Delegate), true);
			global::haxe.lang.Function waitCondition = new global::lorvinor.presenters.TargetListView_downFromTheFirstAnimation_1479__Fun(defaultState);
			object waitOptions = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{waitCondition}, new int[]{}, new double[]{});
			global::momo.ext.actions.WaitAction waitAction = new global::momo.ext.actions.WaitAction(waitOptions);
			global::Evtero.Actions.FuncAction completeFilterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(this._paramFilter.removeAllEventListeners), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (followCompetitorAnimation) ), ((object) (updaterAction) ), ((object) (waitAction) ), ((object) (completeFilterAction) )});
			global::Evtero.Actions.Sequence complexAction = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			complexAction = new global::Evtero.Actions.Sequence(ret);
			return complexAction;
		}
		
		
		/// <summary>
		/// Returns a LazyAction around a closure over the competitor list and this view. The
		/// dissolve steps come from that closure rather than being built here.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction dissolveAnimation(global::Array<object> competitors)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::momo.ext.actions.LazyAction disappearAnimationContainer = new global::momo.ext.actions.LazyAction(new global::lorvinor.presenters.TargetListView_dissolveAnimation_1488__Fun(competitors, self));
			return disappearAnimationContainer;
		}
		
		
		/// <summary>
		/// userIndex counts the three middle slots from 0, so it is shifted by one into
		/// _userContainers: 0 is up, 1 center, 2 down. The row's winning-points animation plays
		/// first, then an updater that receives userPosition.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction userPointsAnimation(int userIndex, int userPosition, double winningPoints)
		{
			global::lorvinor.presenters.TargetListView self = this;
			global::Evtero.Actions.AbstractAction pointesAnimationAction = this.getCompetitorView(( userIndex + 1 )).winningPointsAnimation(winningPoints);
			global::Evtero.Actions.FuncAction updaterAction = new global::Evtero.Actions.FuncAction(new global::System.Action(new global::lorvinor.presenters.TargetListView_userPointsAnimation_1502__Fun(userPosition, self).Delegate), true);
			global::Array<object> actions = new global::Array<object>(new object[]{((object) (pointesAnimationAction) ), ((object) (updaterAction) )});
			global::Evtero.Actions.Sequence pointsAnimation = default(global::Evtero.Actions.Sequence);
			global::Evtero.Actions.AbstractAction[] ret = new global::Evtero.Actions.AbstractAction[actions.length];
			int index = 0;
			int count = actions.length;
			while (( index < count ))
			{
				int i = index++;
				ret[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
			}
			
			pointsAnimation = new global::Evtero.Actions.Sequence(ret);
			return pointsAnimation;
		}
		
		
		/// <summary>
		/// Stores the message model without touching the popup; showCurrentMessage and
		/// updateProgressMessage read it later.
		/// </summary>
		public virtual void setProgressMessage(global::lorvinor.models.LeagueProgressMessageDataModel messageData)
		{
			this._messageData = messageData;
		}
		
		
		/// <summary>
		/// Lets the model recompute its text for the given position and copies only the message
		/// into txt; the title keeps what was set when shown. Does nothing until setProgressMessage
		/// or showProgressMessage has supplied a model.
		/// </summary>
		public virtual void updateProgressMessage(int userPosition)
		{
			if (this._messageData != default(global::lorvinor.models.LeagueProgressMessageDataModel))
			{
				this._messageData.updateData(userPosition);
				string message = this._messageData.message;
				global::Evtero.Utils.EditedLine text = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) ).EditedLine;
				text.Text = message;
			}
		}
		
		
		/// <summary>
		/// Shows the stored message only when the popup is hidden, a model exists and the user has
		/// reached the model's start position. With startPosition 5, a call with 6 does nothing and
		/// a call with 5 shows it.
		/// </summary>
		public virtual void showCurrentMessage(int userPosition)
		{
			if (((( ! (this._messageShown) ) && ( this._messageData != default(global::lorvinor.models.LeagueProgressMessageDataModel) )) && ( this._messageData.startPosition == userPosition )))
			{
				this.showProgressMessage(this._messageData);
			}
		}
		
		
		/// <summary>
		/// A null model is ignored. If a message is already shown, the new model is stored and the
		/// change transition plays, with the model passed to the closure that runs when that
		/// transition's action is done. Otherwise the texts are written straight away, the shown
		/// flag is set and the popup appears.
		/// </summary>
		public virtual void showProgressMessage(global::lorvinor.models.LeagueProgressMessageDataModel messageData)
		{
			global::lorvinor.presenters.TargetListView self = this;
			if (messageData != default(global::lorvinor.models.LeagueProgressMessageDataModel))
			{
				this._messageData = messageData;
				if (this._messageShown)
				{
					// The enter action of message_change is obtained before the event is sent, and
					// its Done handler is attached first.
					global::Evtero.Actions.Interval.AbstractIntervalAction transitionAction = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (this._messageLeague.stateEnterAction("message_change", default(global::Evtero.Fsm.BaseState))) );
					global::Evtero.Actions.AbstractAction action = transitionAction;
					global::haxe.lang.Function onDone = new global::lorvinor.presenters.TargetListView_showProgressMessage_1532__Fun_0(messageData, self);
					// The handler is kept in a one-element array that is also passed to its own
					// closure. This gives the closure a reference to the exact delegate added to
					// Done, together with the action and onDone.
					global::System.Action[] actionHandler = new global::System.Action[1];
					actionHandler[0] = new global::System.Action(new global::lorvinor.presenters.TargetListView_showProgressMessage_1532__Fun(action, onDone, actionHandler).Delegate);
					action.Done += actionHandler[0];
					this.messageLeague_MessageChange();
					this._sounds.playSound("bluePopupChanges", default(global::haxe.lang.Null<bool>));
				}
				else
				{
					string titleText = messageData.title;
					global::Evtero.Utils.EditedLine title = ((global::Evtero.Scene.V3.TextRendererNode) (this._title) ).EditedLine;
					title.Text = titleText;
					string messageText = messageData.message;
					global::Evtero.Utils.EditedLine text = ((global::Evtero.Scene.V3.TextRendererNode) (this._txt) ).EditedLine;
					text.Text = messageText;
					this._messageShown = true;
					this.messageLeague_MessageShow();
					this._sounds.playSound("bluePopupAppears", default(global::haxe.lang.Null<bool>));
				}
			}
		}
		
		
		/// <summary>
		/// Hides only a visible popup. Clearing the flag makes the next showProgressMessage write
		/// both texts and play the appear sound again.
		/// </summary>
		public virtual void hideProgressMessage()
		{
			if (this._messageShown)
			{
				this._messageShown = false;
				this.messageLeague_MessageHide();
				this._sounds.playSound("bluePopupDisappear", default(global::haxe.lang.Null<bool>));
			}
		}
		
		
		/// <summary>
		/// Returns the world position of the user's league points. It scans the up, center and down
		/// slots and keeps the last user row found. If nothing was found, the result is still the
		/// zero vector and a fallback is used: X fixed at -10 and Y from the center slot's position
		/// converted to world space.
		/// </summary>
		public virtual global::Evtero.Vector2D leaguePointsWorldPosition()
		{
			global::Evtero.Vector2D leaguePointsPosition = new global::Evtero.Vector2D();
			int index = 1;
			int count = ( this._userContainers.length - 1 );
			while (( index < count ))
			{
				int i = index++;
				global::lorvinor.presenters.TargetListCompetitorView itemView = this.getCompetitorView(i);
				if (( ( itemView != default(global::lorvinor.presenters.TargetListCompetitorView) ) && itemView.isUser() ))
				{
					leaguePointsPosition = itemView.get_leaguePointsWorldPosition();
				}
			}
			// A user row whose points sit exactly at the origin also compares equal to the zero
			// vector and takes this fallback.
			if (leaguePointsPosition.Equals(new global::Evtero.Vector2D()))
			{
				int centerXOffset = -10;
				float positionY = 0;
				global::Evtero.Vector2D centerPosition = this._userCenter.TransformModel.Position;
				// The center slot's local position is converted through the content node, so only
				// its world Y is used.
				positionY = this._contentLeague.CalculateLocalToWorld(centerPosition).Y;
				leaguePointsPosition = new global::Evtero.Vector2D(((float) (centerXOffset) ), positionY);
			}
			return leaguePointsPosition;
		}
		
		
		/// <summary>
		/// Emits the player id of a clicked competitor row.
		/// </summary>
		public global::momo.signals.SignalBase1<double> targetListPlayerSelected;
		
		/// <summary>
		/// Sound set for this list, played by showPanel, onParamEventOccured and the message
		/// methods.
		/// </summary>
		public global::lorvinor.sound.TargetListSounds _sounds;
		
		public global::lorvinor.sound.SoundController _soundController;
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public global::lorvinor.presenters.leaguelogos.LeagueLogosInGameView _leagueLogoImage;
		
		/// <summary>
		/// Declared with the base timer type but holds the FormattedCountDownTimerControl created
		/// in initLeagueTimer.
		/// </summary>
		public global::lorvinor.presenters.CountDownTimerControl _leagueTimer;
		
		/// <summary>
		/// The five slot containers in fixed order: above, up, center, down, below.
		/// </summary>
		public global::Array<object> _userContainers;
		
		/// <summary>
		/// True once the end time has passed or the countdown has finished; decides which panel
		/// state showPanel requests.
		/// </summary>
		public bool _leagueEnded;
		
		/// <summary>
		/// Tracks whether the popup is visible, so showProgressMessage knows whether to show it or
		/// change it.
		/// </summary>
		public bool _messageShown;
		
		/// <summary>
		/// Message model shared by the message methods; null until one is supplied.
		/// </summary>
		public global::lorvinor.models.LeagueProgressMessageDataModel _messageData;
		
		/// <summary>
		/// Image cache shared by all rows; null after Dispose.
		/// </summary>
		public global::sydenor.common.ui.controls.IWebImageCache _listCache;
		
		/// <summary>
		/// Parameter-event filter on _contentLeague. It feeds onParamEventOccured and is cleared by
		/// the final step of the step and jump animations.
		/// </summary>
		public global::momo.system.ParamEventFilter _paramFilter;
		
		public global::Evtero.Scene.V3.ControlNode _panelLeague;
		
		public global::Evtero.Scene.V3.BitmapTextNode _timer;
		
		public global::Evtero.Scene.V3.ContainerNode _logoLeague;
		
		/// <summary>
		/// Content node holding the slots and glows; its state machine drives the list transitions.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _contentLeague;
		
		public global::Evtero.Scene.V3.RenderStatesNode _userDown;
		
		public global::Evtero.Scene.V3.RenderStatesNode _userUp;
		
		public global::Evtero.Scene.V3.RenderStatesNode _userAbove;
		
		public global::Evtero.Scene.V3.ContainerNode _userBelow;
		
		public global::Evtero.Scene.V3.ContainerNode _userCenter;
		
		public global::Evtero.Scene.V3.ControlNode _big_glow;
		
		public global::Evtero.Scene.V3.ControlNode _user_glow;
		
		/// <summary>
		/// Popup node supplied by setMessageView rather than found by id in initializeComponents.
		/// </summary>
		public global::Evtero.Scene.V3.ControlNode _messageLeague;
		
		/// <summary>
		/// Title text node found inside the popup by setMessageView.
		/// </summary>
		public global::Evtero.Scene.V3.BitmapTextNode _title;
		
		/// <summary>
		/// Message text node found inside the popup; written by showProgressMessage and
		/// updateProgressMessage.
		/// </summary>
		public global::Evtero.Scene.V3.BitmapTextNode _txt;
		
	}
}
