/*
 * Drives a scripted poker table for the first-time tutorial. It builds the table scene, sound
 * scopes and action players, then plays a fixed sequence of timed actions whose starting street is
 * chosen from ftueData.progress. The owner must assign ftueData through set_ftueData before
 * onStart, because onStart and every later chip calculation read it. startFixedGame then
 * subscribes to table events, rebuilds the player rows for the chosen street, computes pot and
 * stack fields from the starting balances, tBot2FlopBet and a cached user raise, and pushes one
 * Sequence onto _actionPlayer. Profile and outro popups run as child controllers whose results are
 * chained through hxasync continuations.
 */
using System;
using System.Runtime.CompilerServices;
using haxe.root;
using hxasync.tools;

namespace lorvinor.controllers.ftue
{
	/// <summary>
	/// Completes with a Unit result. onBackToLobbyClicked is the path here that calls complete, and
	/// it releases the table sounds first.
	/// </summary>
	public class FtueFixedGameTableController : sm.shared.UIControllerWithResultBase1<Unit>
	{
		/// <summary>
		/// Only stores dependencies and seeds state; the scene, sounds and action players are
		/// created later in onInitialize. _turnRaise starts at -1, the "not yet computed" marker
		/// tested by getUserTurnRaise and getUserRiverRaise. Both event filters are created here so
		/// that onInitialize and addButtonHandListeners have something to attach.
		/// </summary>
		public FtueFixedGameTableController(sm.shared.UIFactory uiFactory, sm.shared.ControllerFactory controllerFactory, lorvinor.controllers.ftue.SaveFtueProgressController saveFtueProgressController, lorvinor.data.providers.UserDataProvider userDataProvider, lorvinor.events.EventDispatcher eventDispatcher, lorvinor.sound.SoundController soundController) : base(uiFactory, null)
		{
			unchecked
			{
				this._isFirstRaiseBarApper = true;
				this._turnRaise = ((double) (-1) );
				this._betAmount = ((double) (0) );
				this._totalPot = ((double) (0) );
				this._controllerFactory = controllerFactory;
				this._saveFtueProgressController = saveFtueProgressController;
				this._userDataProvider = userDataProvider;
				this._eventDispatcher = eventDispatcher;
				this._soundController = soundController;
				this._panelBtnsEventFilter = new momo.system.ParamEventFilter();
				this._panelBtnsEventAppearFilter = new momo.system.ParamEventFilter();
			}
		}
		
		
		/// <summary>
		/// Table presenter created in onInitialize. Nearly every method dereferences it, so none of
		/// them may run before initialization or after onStop disposes it.
		/// </summary>
		public lorvinor.presenters.GameTable _gameScene;
		
		public sm.shared.ControllerFactory _controllerFactory;
		
		public lorvinor.controllers.ftue.SaveFtueProgressController _saveFtueProgressController;
		
		public lorvinor.data.providers.UserDataProvider _userDataProvider;
		
		public lorvinor.sound.SoundController _soundController;
		
		/// <summary>
		/// Plays the main scripted Sequence built by startFixedGame. onStop clears this player
		/// only.
		/// </summary>
		public lorvinor.utils.ActionPlayer _actionPlayer;
		
		public lorvinor.utils.ActionPlayer _raiseBarActionPlayer;
		
		/// <summary>
		/// Holds the delayed hand-pointer sequences queued by showHandForButton.
		/// onTurnRaiseBarAppear and onRiverRaiseBarAppear clear this player without touching the
		/// main script on _actionPlayer.
		/// </summary>
		public lorvinor.utils.ActionPlayer _actionButtonActionPlayer;
		
		/// <summary>
		/// User's chip stack as the script tracks it. onStart sets it to the starting balance minus
		/// 200, and startFixedGame overwrites it for later starting streets.
		/// </summary>
		public double _userAmount;
		
		/// <summary>
		/// Current player DTOs, replaced each time an update*Players method runs. Index 0 is the
		/// user, followed by the two bots at table positions 2 and 3.
		/// </summary>
		public Array<object> _players;
		
		/// <summary>
		/// Pot shown by the script. startFixedGame computes it while the sequence is being built,
		/// before any action runs.
		/// </summary>
		public double _totalPot;
		
		public double _betAmount;
		
		public lorvinor.presenters.ftue.FtueRaiseBarExtension _raiseBarExtension;
		
		public lorvinor.controllers.ftue.FtueFixedTargetListController _targetListController;
		
		/// <summary>
		/// Action buttons fetched from the scene in startFixedGame. hideHandForButton reads index
		/// 2, so it must not run before startFixedGame.
		/// </summary>
		public Array<object> _buttons;

		public lorvinor.sound.FtueGameTableSounds _ftueSounds;

		/// <summary>
		/// Attached only while the hand pointer is active, through addButtonHandListeners, and
		/// routes its events to onGodOfHandEvent.
		/// </summary>
		public momo.system.ParamEventFilter _panelBtnsEventFilter;
		
		/// <summary>
		/// Attached from onInitialize to onDispose and routes its events to
		/// onPanelButtonAppearEvent.
		/// </summary>
		public momo.system.ParamEventFilter _panelBtnsEventAppearFilter;
		
		public lorvinor.events.EventDispatcher _eventDispatcher;
		
		public lorvinor.controllers.LoadAndShowProfilePopupController _playerProfileController;
		
		/// <summary>
		/// Saved tutorial data. progress selects the starting street, and the balances, bot ids,
		/// bets and user hand drive every derived amount. It must be assigned through set_ftueData
		/// before onStart.
		/// </summary>
		public lorvinor.serverpopup.FtueData ftueData;
		
		/// <summary>
		/// Cached user raise shared by getUserTurnRaise and getUserRiverRaise, with -1 meaning not
		/// yet computed. Both getters write this same field, so whichever runs first fixes the
		/// value the other returns.
		/// </summary>
		public double _turnRaise;
		
		/// <summary>
		/// True until the turn raise bar first appears. It selects the 500 delay for the first
		/// raise-bar tutorial and 10000 for every later one.
		/// </summary>
		public bool _isFirstRaiseBarApper;
		
		public override void onInitialize()
		{
			unchecked
			{
				// disposeSounds releases a scope by this same "TABLE" string, so the two names
				// must match.
				this._soundController.initializeGenericSoundScope(((string) ("TABLE") ));
				this._soundController.initializeGameTableSounds();
				this._soundController.initializeFtueGameTableSounds();
				// The FTUE sounds node is fetched after its initialize call. onStart adds it to
				// the scene, and disposeSounds removes it with Dispose.
				this._ftueSounds = this._soundController.getFtueGameTableSounds();
				this._gameScene = this._uiFactory.createAndInitialize<global::lorvinor.presenters.GameTable>(typeof(global::lorvinor.presenters.GameTable));
				// The back menu button is hidden. Leaving the table goes through
				// backToLobbyClicked, which startFixedGame subscribes.
				this._gameScene.hideBackMenuButton();
				// The raise-bar extension wraps the scene's raise bar and shares its FramePulse
				// and the FTUE sounds, so the scene has to exist before this line.
				this._raiseBarExtension = new global::lorvinor.presenters.ftue.FtueRaiseBarExtension(this._gameScene.raiseBarControl.getRaiseBar(), this._gameScene.FramePulse, this._ftueSounds);
				// All three action players tick on the scene's FramePulse and log under distinct
				// names, which keeps their log entries apart.
				this._actionPlayer = new global::lorvinor.utils.ActionPlayer(this._gameScene.FramePulse);
				this._actionPlayer.withLogs = true;
				this._actionPlayer.name = "FtueFixedAP";
				this._raiseBarActionPlayer = new global::lorvinor.utils.ActionPlayer(this._gameScene.FramePulse);
				this._raiseBarActionPlayer.withLogs = true;
				this._raiseBarActionPlayer.name = "FtueFixedRB";
				this._actionButtonActionPlayer = new global::lorvinor.utils.ActionPlayer(this._gameScene.FramePulse);
				this._actionButtonActionPlayer.withLogs = true;
				this._actionButtonActionPlayer.name = "FtueFixedAB";
				// The target list controller is built on the scene's target-list container here.
				// It is only added as a child controller in onStart, after it has received
				// ftueData.
				this._targetListController = this._controllerFactory.createEx<global::lorvinor.controllers.ftue.FtueFixedTargetListController>(typeof(global::lorvinor.controllers.ftue.FtueFixedTargetListController), null).withCanvas(this._gameScene.get_targetListContainer()).build();
				// onDispose removes this same closure and filter.
				this._panelBtnsEventAppearFilter.onParamEvent.add(new haxe.lang.Closure(this, "onPanelButtonAppearEvent", 1143710030));
				this._gameScene.getPanelBtns().EventFilters.Add(this._panelBtnsEventAppearFilter);
			}
			
		}
		
		
		public override void onDispose()
		{
			unchecked
			{
				// Each removal builds a new Closure with the same target, field name and hash as
				// the matching add. If a handler is renamed, the add and remove pairs must be
				// changed together.
				this._panelBtnsEventAppearFilter.onParamEvent.remove(new haxe.lang.Closure(this, "onPanelButtonAppearEvent", 1143710030));
				this._gameScene.getPanelBtns().EventFilters.Remove(this._panelBtnsEventAppearFilter);
				// playerSelected and targetListPlayerSelected are subscribed in startFixedGame,
				// and showOutro also removes them.
				this._gameScene.playerSelected.remove(new haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
				this._targetListController.targetListPlayerSelected.remove(new haxe.lang.Closure(this, "onTargetListPlayerSelected", 423933386));
			}
			
		}
		
		
		public override void onStart()
		{
			unchecked
			{
				// The scene goes onto the canvas only here; onStop removes it.
				this._canvas.AddChild(this._gameScene);
				this._gameScene.disableSideChat();
				this._gameScene.updateBackgound(((string) ("0") ));
				this._gameScene.AddChild(this._ftueSounds);
				// Subtracts 200 from the starting balance, the same offset every later street uses
				// for the user's stack. For example, a userStartingBalance of 1000 gives 800.
				this._userAmount = this.ftueData.userStartingBalance - ((double) (200) );
				// Orb placement is resolved through the target list controller's
				// leaguePointsWorldPosition, passed as a closure.
				this._gameScene.setupUserOrbs(new haxe.lang.Closure(this._targetListController, "leaguePointsWorldPosition", 2125695625));
				// ftueData has to reach the target list before addController starts that
				// controller.
				this._targetListController.set_ftueData(this.ftueData);
				this.addController(this._targetListController);
			}
			
		}
		
		
		public override void onStop()
		{
			unchecked
			{
				// The scene is removed with Dispose mode and then disposed directly. _gameScene
				// still references it afterwards, so no table method may run after onStop.
				this._canvas.RemoveChild(( (Evtero.Scene.V3.AbstractNode) (this._gameScene) ), ( (Evtero.Components.ComponentRemoveMode) (Evtero.Components.ComponentRemoveMode.Dispose) ));
				( (Evtero.Components.GameComponent) (this._gameScene) ).Dispose();
				// Only the main script player is cleared here. The hand and raise-bar players are
				// left as they are.
				this._actionPlayer.clear();
			}
			
		}
		
		
		public virtual void onBackToLobbyClicked()
		{
			unchecked
			{
				// Sounds are released before complete(null) finishes this controller's result.
				this.disposeSounds();
				this.complete(null);
			}
			
		}
		
		
		public virtual void saveProgressWithBet(double step, double bet)
		{
			unchecked
			{
				// Forwards the current user's id from _userDataProvider together with the step and
				// bet.
				this._saveFtueProgressController.saveFtueProgressWithBet(this._userDataProvider.userId, step, bet);
			}
			
		}
		
		
		public virtual void saveProgress(double step)
		{
			unchecked
			{
				this._saveFtueProgressController.saveFtueProgress(this._userDataProvider.userId, step);
			}
			
		}
		
		
		/// <summary>
		/// Target-list selections and table selections both lead to showProfilePopup.
		/// </summary>
		public virtual void onTargetListPlayerSelected(double playerId)
		{
			unchecked
			{
				this.showProfilePopup(playerId);
			}
			
		}
		
		
		public virtual void onPlayerSelected(double playerId)
		{
			unchecked
			{
				this.showProfilePopup(playerId);
			}
			
		}
		
		
		/// <summary>
		/// Opens a profile popup for playerId as a child controller, but only while no profile
		/// controller is stored. If _playerProfileController is already set, a later selection does
		/// nothing. The result is chained through onComplete and then onError, and both feed
		/// onProfilePopupComplete, which wraps the shared handleError function.
		/// </summary>
		public virtual void showProfilePopup(double playerId)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// handleError is a single function object, created on first use and reused by
				// every call.
				if (( global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_534__Fun.__hx_current == null ))
				{
					global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_534__Fun.__hx_current = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_534__Fun();
				}
				
				global::haxe.lang.Function handleError = global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_534__Fun.__hx_current;
				global::haxe.lang.Function onProfilePopupComplete = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_365__Fun(handleError);
				try
				{
					if (( this._playerProfileController == default(global::lorvinor.controllers.LoadAndShowProfilePopupController) ))
					{
						// The popup uses this controller's view context. The player id is set
						// before addController starts the popup.
						this._playerProfileController = this._controllerFactory.createEx<global::lorvinor.controllers.LoadAndShowProfilePopupController>(typeof(global::lorvinor.controllers.LoadAndShowProfilePopupController), null).withContext(this._viewContext).build();
						this._playerProfileController.setPlayerId(playerId);
						this.addController(this._playerProfileController);
						global::haxe.lang.Function onError = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_39__Fun(onProfilePopupComplete);
						global::haxe.lang.Function onComplete = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showProfilePopup_33__Fun(me, onProfilePopupComplete);
						// csWrap turns the popup result into an async chain. The first
						// continuation handles completion, and the second is attached after it to
						// receive failures.
						global::hxasync.tools.AsyncCallStack.csWrap<Unit>(this._playerProfileController.get_result()).continueWith<object>(onComplete, null, null).continueWith<object>(onError, null, null);
					}
				}
				catch (System.Exception ex)
				{
					// Any exception thrown while building or starting the popup is stored in
					// haxe.lang.Exceptions.exception and passed to onProfilePopupComplete with 0
					// as its first argument. A HaxeException is unwrapped to its payload object
					// first.
					global::haxe.lang.Exceptions.exception = ex;
					object e = ex;
					if (( e is global::haxe.lang.HaxeException ))
					{
						e = ((global::haxe.lang.HaxeException) (ex) ).obj;
					}
					
					onProfilePopupComplete.__hx_invoke1_o(((double) (0) ), e);
				}
				
			}
			
		}
		
		
		public virtual void showHandForButton(int delay)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// Queues an empty interval of delay followed by a FuncAction that shows the hand.
				// For example, onRaiseBarFtueEnded passes 10000, so the hand action runs after
				// that interval. The raise-bar appear handlers clear this same player.
				global::Evtero.Actions.Sequence handSequence = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{new global::Evtero.Actions.Interval.EmptyIntervalAction(delay), new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showHandForButton_203__Fun(me).Delegate), ((bool) (false) ))});
				this._actionButtonActionPlayer.push(handSequence, null);
			}
			
		}
		
		
		public virtual void onButtonClick()
		{
			unchecked
			{
				// Runs on the "action" button's Clicked event. hideHandForButton also detaches
				// this handler, so a single click ends both the hand prompt and its sound
				// listeners.
				this.hideHandForButton();
				this.removeButtonHandListeners();
			}
			
		}
		
		
		public virtual void addButtonHandListeners()
		{
			unchecked
			{
				// Pairs with removeButtonHandListeners, which onButtonClick calls. The filter is
				// added to the panel buttons' EventFilters and removed from them again in that
				// method.
				this._panelBtnsEventFilter.onParamEvent.add(new haxe.lang.Closure(this, "onGodOfHandEvent", 310168503));
				this._gameScene.getPanelBtns().EventFilters.Add(this._panelBtnsEventFilter);
			}
			
		}
		
		
		public virtual void removeButtonHandListeners()
		{
			unchecked
			{
				this._panelBtnsEventFilter.onParamEvent.remove(new haxe.lang.Closure(this, "onGodOfHandEvent", 310168503));
				this._gameScene.getPanelBtns().EventFilters.Remove(this._panelBtnsEventFilter);
			}
			
		}
		
		
		public virtual void onGodOfHandEvent(string eventName)
		{
			unchecked
			{
				// Each of the three hand animation events plays the sound with the same name. Any
				// other event name is ignored, and names are compared with haxe Runtime.eq.
				if (global::haxe.lang.Runtime.eq(eventName, ((object) ("handAppearing") )))
				{
					this._ftueSounds.playSound("handAppearing");
				}
				else
				{
					if (global::haxe.lang.Runtime.eq(eventName, ((object) ("clickingHand") )))
					{
						this._ftueSounds.playSound("clickingHand");
					}
					else
					{
						if (global::haxe.lang.Runtime.eq(eventName, ((object) ("releasingHand") )))
						{
							this._ftueSounds.playSound("releasingHand");
						}
					}
				}
			}
			
		}
		
		
		public virtual void hideHandForButton()
		{
			unchecked
			{
				// Index 2 of _buttons is the button that carries the hand. Its "action" child
				// drops the onButtonClick subscription, and its "ftueCont" child's state machine
				// receives "hide_hand". Removing a delegate that is not subscribed leaves a C#
				// event unchanged, so calling this twice is harmless.
				global::Evtero.Scene.V3.ControlNode button = ((global::Evtero.Scene.V3.ControlNode) (this._buttons[2]) );
				button.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("action").Clicked -= this.onButtonClick;
				button.FindById<global::Evtero.Scene.V3.ControlNode>("ftueCont").StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("hide_hand"));
			}
			
		}
		
		
		public virtual void onPanelButtonAppearEvent(string eventName)
		{
			unchecked
			{
				if (global::haxe.lang.Runtime.eq(eventName, ((object) ("actionButtonAppear") )))
				{
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Subscribes the table events, fetches the action buttons, and assembles one Sequence
		/// whose content depends on ftueData.progress. _totalPot and _userAmount are computed now,
		/// and each update*Players call places players on the scene immediately. Only the collected
		/// actions run later on _actionPlayer.
		/// </summary>
		public virtual void startFixedGame()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				this._gameScene.playerSelected.add(new haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
				this._targetListController.targetListPlayerSelected.add(new haxe.lang.Closure(this, "onTargetListPlayerSelected", 423933386));
				this._gameScene.backToLobbyClicked.add(new haxe.lang.Closure(this, "onBackToLobbyClicked", 1813012690));
				this._buttons = this._gameScene.getActionButtons();
				this._gameScene.updateUserProgress(1, ((double) (0) ), ((double) (100) ));
				Array<object> actions = new Array<object>();
				// Every path starts with the user state action built from 16. A progress that
				// matches no branch, such as 15 or 60, produces a sequence holding only this
				// action.
				actions.push(this.updateUserStateAction(((int) (16) )));
				if (this.startFromPreFlop())
				{
					// Starting from pre-flop, the player setup is followed by all four street
					// steps in order.
					actions.push(this.updatePreFlopPlayers());
					actions.push(this.proceedPreFlop());
					actions.push(this.proceedFlop());
					actions.push(this.proceedTurn());
					actions.push(this.proceedRiver());
				}
				else
				{
					if (this.startFromFlop())
					{
						// Later starting points replace the earlier streets with a FuncAction, a
						// player update and a second FuncAction, then play only the remaining
						// streets.
						actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_279__Fun(me).Delegate), ((bool) (true) )));
						actions.push(this.updateFlopPlayers());
						// At a flop start the pot is fixed at 600.
						this._totalPot = ((double) (600) );
						actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_285__Fun(me).Delegate), ((bool) (true) )));
						actions.push(this.proceedFlop());
						actions.push(this.proceedTurn());
						actions.push(this.proceedRiver());
					}
					else
					{
						if (this.startFromTurn())
						{
							actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_294__Fun(me).Delegate), ((bool) (true) )));
							actions.push(this.updateTurnPlayers());
							// At a turn start the pot is 600 + 3 × tBot2FlopBet, and the user has
							// also paid tBot2FlopBet. Example: start 1000 and tBot2FlopBet 100
							// give a pot of 900 and a user stack of 700.
							this._totalPot = ((double) (600) ) + ( this.ftueData.tBot2FlopBet * ((double) (3) ) );
							this._userAmount = ( ( this.ftueData.userStartingBalance - ((double) (200) ) ) - this.ftueData.tBot2FlopBet );
							actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_301__Fun(me).Delegate), ((bool) (true) )));
							actions.push(this.proceedTurn());
							actions.push(this.proceedRiver());
						}
						else
						{
							if (this.startFromRiver())
							{
								actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_308__Fun(me).Delegate), ((bool) (true) )));
								actions.push(this.updateRiverPlayers());
								// At a river start, twice the user's turn raise is added. At
								// progress 40 getUserTurnRaise returns ftueData.bet. With start
								// 1000, flop bet 100 and bet 150, the pot is 600 + 300 + 300 =
								// 1200 and the user stack is 1000 − 200 − 100 − 150 = 550.
								this._totalPot = ( ((double) (600) ) + ( this.ftueData.tBot2FlopBet * ((double) (3) ) ) ) + ( ((double) (2) ) * this.getUserTurnRaise() );
								this._userAmount = ( ( ( this.ftueData.userStartingBalance - ((double) (200) ) ) - this.ftueData.tBot2FlopBet ) - this.getUserTurnRaise() );
								actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_314__Fun(me).Delegate), ((bool) (true) )));
								actions.push(this.proceedRiver());
							}
							else
							{
								if (this.startFromRiverFinish())
								{
									// getUserRiverRaise runs first here, so at progress 50 it
									// caches ftueData.bet in _turnRaise. The getUserTurnRaise call
									// further down and the one in createFinishPlayers then return
									// that same value.
									this._totalPot = ( ( ((double) (600) ) + ( this.ftueData.tBot2FlopBet * ((double) (3) ) ) ) + ( ((double) (2) ) * this.getUserRiverRaise() ) );
									this._userAmount = ( ( ( this.ftueData.userStartingBalance - ((double) (200) ) ) - this.ftueData.tBot2FlopBet ) - this.getUserRiverRaise() );
									// The league figure is the pot minus what the user put in.
									// With start 1000, flop bet 100 and bet 150, the pot is 1200
									// and the user stack 550, so 450 was put in and 750 is shown.
									this._targetListController.showFinalLeague(( this._totalPot - ( this.ftueData.userStartingBalance - this._userAmount ) ));
									actions.push(this.updateFinishPlayers());
									// After the league figure, the user stack is reset to the
									// final amount: 1000 + 400 + 200 + 150 = 1750. This equals the
									// stack createFinishPlayers gives the user, and 1750 − 1000
									// matches the 750 league figure.
									this._userAmount = ( ( ( this.ftueData.userStartingBalance + ((double) (400) ) ) + ( ((double) (2) ) * this.ftueData.tBot2FlopBet ) ) + this.getUserTurnRaise() );
									// The finish start queues no street step, only this closing
									// FuncAction.
									actions.push(new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startFixedGame_327__Fun(me).Delegate), ((bool) (true) )));
								}
							}
						}
					}
				}
				
				// Copies the haxe Array into the typed array that Sequence takes. Every element
				// must be an AbstractAction, or the cast throws.
				global::Evtero.Actions.AbstractAction[] sequenceActions = new global::Evtero.Actions.AbstractAction[actions.length];
				for (int i = 0; i < actions.length; i++)
				{
					sequenceActions[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
				}
				
				this._actionPlayer.push(new global::Evtero.Actions.Sequence(sequenceActions), null);
			}
			
		}
		
		
		/// <summary>
		/// Ends the table. It fades in the popup music, stops profile selection, hides the bottom
		/// panel and opens the outro popup with ftueData. The popup result is chained as in
		/// showProfilePopup, except that onComplete also receives the popup controller. An
		/// exception during setup is passed to onProfilePopupComplete with 0.
		/// </summary>
		public virtual void showOutro()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				if (( global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_534__Fun.__hx_current == null ))
				{
					global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_534__Fun.__hx_current = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_534__Fun();
				}
				
				global::haxe.lang.Function handleError = global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_534__Fun.__hx_current;
				global::haxe.lang.Function onProfilePopupComplete = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_365__Fun(handleError);
				try
				{
					this._soundController.getGenericSound(((string) ("POPUP") )).fadeInBGMusic(((double) (100) ));
					this._gameScene.playerSelected.remove(new haxe.lang.Closure(this, "onPlayerSelected", 1342810203));
					this._gameScene.showBottomPanel(((bool) (false) ), null);
					this._targetListController.targetListPlayerSelected.remove(new haxe.lang.Closure(this, "onTargetListPlayerSelected", 423933386));
					global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController loadAndShowController = this._controllerFactory.createEx<global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController>(typeof(global::lorvinor.controllers.popup.ftue.FtueFixedOutroPopupController), null).withContext(this._viewContext).build();
					loadAndShowController.setupFtueData(this.ftueData);
					this.addController(loadAndShowController);
					global::haxe.lang.Function onError = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_39__Fun(onProfilePopupComplete);
					global::haxe.lang.Function onComplete = new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showOutro_33__Fun(loadAndShowController, me, onProfilePopupComplete);
					global::hxasync.tools.AsyncCallStack.csWrap<Unit>(loadAndShowController.get_result()).continueWith<object>(onComplete, null, null).continueWith<object>(onError, null, null);
				}
				catch (System.Exception ex)
				{
					global::haxe.lang.Exceptions.exception = ex;
					object e = ex;
					if (( e is global::haxe.lang.HaxeException ))
					{
						e = ((global::haxe.lang.HaxeException) (ex) ).obj;
					}
					
					onProfilePopupComplete.__hx_invoke1_o(((double) (0) ), e);
				}
				
			}
			
		}
		
		
		public virtual void disposeSounds()
		{
			unchecked
			{
				// Releases what onInitialize set up: the "TABLE" scope, then the game table sounds
				// node (removed from the scene with Dispose before its dispose call), then the
				// FTUE sounds in the same way, and last the target list's own sounds.
				this._soundController.disposeGenericSoundScope(((string) ("TABLE") ));
				global::Evtero.Scene.V3.AbstractNode sounds = this._soundController.getGameTableSounds();
				this._gameScene.RemoveChild(sounds, ( (Evtero.Components.ComponentRemoveMode) (Evtero.Components.ComponentRemoveMode.Dispose) ));
				this._soundController.disposeGameTableSounds();
				this._gameScene.RemoveChild(( (Evtero.Scene.V3.AbstractNode) (this._ftueSounds) ), ( (Evtero.Components.ComponentRemoveMode) (Evtero.Components.ComponentRemoveMode.Dispose) ));
				this._soundController.disposeFtueGameTableSounds();
				this._targetListController.disposeSounds();
			}
			
		}
		
		
		/// <summary>
		/// Computes the user's turn raise once and caches it in _turnRaise: ftueData.bet when
		/// progress is 40, otherwise 0. Example: at progress 30 it caches 0, and every later call,
		/// including getUserRiverRaise, returns 0.
		/// </summary>
		public virtual double getUserTurnRaise()
		{
			unchecked
			{
				if (( this._turnRaise == ((double) (-1) ) ))
				{
					if (( this.ftueData.progress == ((double) (40) ) ))
					{
						this._turnRaise = this.ftueData.bet;
					}
					else
					{
						this._turnRaise = ((double) (0) );
					}
					
				}
				
				return this._turnRaise;
			}
			
		}
		
		
		/// <summary>
		/// Uses the same cache as getUserTurnRaise but tests progress 50. Because the field is
		/// shared, an earlier getUserTurnRaise call decides the result: at progress 50, calling the
		/// turn getter first would cache 0 here too.
		/// </summary>
		public virtual double getUserRiverRaise()
		{
			unchecked
			{
				if (( this._turnRaise == ((double) (-1) ) ))
				{
					if (( this.ftueData.progress == ((double) (50) ) ))
					{
						this._turnRaise = this.ftueData.bet;
					}
					else
					{
						this._turnRaise = ((double) (0) );
					}
					
				}
				
				return this._turnRaise;
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction updatePreFlopPlayers()
		{
			unchecked
			{
				// The user's DTO uses the literal strings "DisplayName" and "FirstName" together
				// with the real id and image URL.
				global::lorvinor.data.dto.CyteDexerDTO player = this.createCyteDexer(((string) ("DisplayName") ), ((string) ("FirstName") ), this._userDataProvider.userId, this._userDataProvider.get_userData().ImageUrl);
				this._players = this.createPreFlopPlayers();
				// addPlayers places the players on the scene right away, before Cards and HasCards
				// are set. Those two values reach the scene only when the returned forced-update
				// action runs with this same array.
				this.addPlayers(this._players, player);
				((global::lorvinor.data.dto.PlayerInTableDTO) (this._players[0]) ).Cards = this.ftueData.userHand;
				{
					int i = 0;
					Array<object> players = this._players;
					while (( i < players.length ))
					{
						global::lorvinor.data.dto.PlayerInTableDTO p = ((global::lorvinor.data.dto.PlayerInTableDTO) (players[i]) );
						++ i;
						p.HasCards = true;
					}
					
				}
				
				// The forced state refresh comes before the bot info update in the returned
				// Sequence.
				global::Evtero.Actions.Sequence finishSequence = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.forceUpdatePlayersStateAction(this._players), this.updateBotsMainInfo()});
				return finishSequence;
			}
			
		}
		
		
		/// <summary>
		/// Same pattern as updatePreFlopPlayers, but createFlopPlayers already fills in cards and
		/// HasCards, so nothing is patched afterwards.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updateFlopPlayers()
		{
			unchecked
			{
				global::lorvinor.data.dto.CyteDexerDTO player = this.createCyteDexer(((string) ("DisplayName") ), ((string) ("FirstName") ), this._userDataProvider.userId, this._userDataProvider.get_userData().ImageUrl);
				this._players = this.createFlopPlayers();
				this.addPlayers(this._players, player);
				global::Evtero.Actions.Sequence actionSequence = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.forceUpdatePlayersStateAction(this._players), this.updateBotsMainInfo()});
				return actionSequence;
			}
			
		}
		
		
		/// <summary>
		/// Same pattern, using the turn stacks from createTurnPlayers.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updateTurnPlayers()
		{
			unchecked
			{
				global::lorvinor.data.dto.CyteDexerDTO player = this.createCyteDexer(((string) ("DisplayName") ), ((string) ("FirstName") ), this._userDataProvider.userId, this._userDataProvider.get_userData().ImageUrl);
				this._players = this.createTurnPlayers();
				this.addPlayers(this._players, player);
				global::Evtero.Actions.Sequence actionSequence = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.forceUpdatePlayersStateAction(this._players), this.updateBotsMainInfo()});
				return actionSequence;
			}
			
		}
		
		
		/// <summary>
		/// Same pattern, using createRiverPlayers, which calls getUserTurnRaise and may therefore
		/// fill the _turnRaise cache.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updateRiverPlayers()
		{
			unchecked
			{
				global::lorvinor.data.dto.CyteDexerDTO player = this.createCyteDexer(((string) ("DisplayName") ), ((string) ("FirstName") ), this._userDataProvider.userId, this._userDataProvider.get_userData().ImageUrl);
				this._players = this.createRiverPlayers();
				this.addPlayers(this._players, player);
				global::Evtero.Actions.Sequence actionSequence = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.forceUpdatePlayersStateAction(this._players), this.updateBotsMainInfo()});
				return actionSequence;
			}
			
		}
		
		
		/// <summary>
		/// Same pattern, using createFinishPlayers, which reads the cached raise through
		/// getUserRiverRaise.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction updateFinishPlayers()
		{
			unchecked
			{
				global::lorvinor.data.dto.CyteDexerDTO player = this.createCyteDexer(((string) ("DisplayName") ), ((string) ("FirstName") ), this._userDataProvider.userId, this._userDataProvider.get_userData().ImageUrl);
				this._players = this.createFinishPlayers();
				this.addPlayers(this._players, player);
				global::Evtero.Actions.Sequence actionSequence = new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{this.forceUpdatePlayersStateAction(this._players), this.updateBotsMainInfo()});
				return actionSequence;
			}
			
		}
		
		public virtual Array<object> createPreFlopPlayers()
		{
			unchecked
			{
				// Places the user at position 0 and the bots at positions 2 and 3 with their full
				// starting balances. No cards are given, and the omitted hasCards resolves to
				// false.
				return new Array<object>(new object[]{this.createPlayerInTable(this._userDataProvider.userId, 0, this.ftueData.userStartingBalance, ((double) (0) ), null, default(global::haxe.lang.Null<bool>)), this.createPlayerInTable(this.ftueData.tBot1Id, 2, this.ftueData.tBot1StartBalance, ((double) (0) ), null, default(global::haxe.lang.Null<bool>)), this.createPlayerInTable(this.ftueData.tBot2Id, 3, this.ftueData.tBot2StartBalance, ((double) (0) ), null, default(global::haxe.lang.Null<bool>))});
			}
			
		}
		
		
		public virtual Array<object> createFlopPlayers()
		{
			unchecked
			{
				// Every stack is 200 below its start. The user holds ftueData.userHand, and the
				// bots get empty card arrays with HasCards true.
				return new Array<object>(new object[]{this.createPlayerInTable(this._userDataProvider.userId, 0, ( this.ftueData.userStartingBalance - ((double) (200) ) ), ((double) (0) ), this.ftueData.userHand, new global::haxe.lang.Null<bool>(((bool) (true) ), true)), this.createPlayerInTable(this.ftueData.tBot1Id, 2, ( this.ftueData.tBot1StartBalance - ((double) (200) ) ), ((double) (0) ), new Array<int>(new int[0]), new global::haxe.lang.Null<bool>(((bool) (true) ), true)), this.createPlayerInTable(this.ftueData.tBot2Id, 3, ( this.ftueData.tBot2StartBalance - ((double) (200) ) ), ((double) (0) ), new Array<int>(new int[0]), new global::haxe.lang.Null<bool>(((bool) (true) ), true))});
			}
			
		}
		
		
		public virtual Array<object> createTurnPlayers()
		{
			unchecked
			{
				double minFlopBet = this.ftueData.tBot2FlopBet;
				// tBot2FlopBet is taken from every seat on top of the 200. Example: start 1000 and
				// flop bet 100 give 700.
				return new Array<object>(new object[]{this.createPlayerInTable(this._userDataProvider.userId, 0, ( ( this.ftueData.userStartingBalance - ((double) (200) ) ) - minFlopBet ), ((double) (0) ), this.ftueData.userHand, new global::haxe.lang.Null<bool>(((bool) (true) ), true)), this.createPlayerInTable(this.ftueData.tBot1Id, 2, ( ( this.ftueData.tBot1StartBalance - ((double) (200) ) ) - minFlopBet ), ((double) (0) ), new Array<int>(new int[0]), new global::haxe.lang.Null<bool>(((bool) (true) ), true)), this.createPlayerInTable(this.ftueData.tBot2Id, 3, ( ( this.ftueData.tBot2StartBalance - ((double) (200) ) ) - minFlopBet ), ((double) (0) ), new Array<int>(new int[0]), new global::haxe.lang.Null<bool>(((bool) (true) ), true))});
			}
			
		}
		
		
		public virtual Array<object> createRiverPlayers()
		{
			unchecked
			{
				double minFlopBet = this.ftueData.tBot2FlopBet;
				// The position-2 bot has no cards and HasCards false. The user and the position-3
				// bot also lose the user's turn raise, and the position-2 bot keeps its turn
				// stack.
				return new Array<object>(new object[]{this.createPlayerInTable(this._userDataProvider.userId, 0, ( ( ( this.ftueData.userStartingBalance - ((double) (200) ) ) - minFlopBet ) - this.getUserTurnRaise() ), ((double) (0) ), this.ftueData.userHand, new global::haxe.lang.Null<bool>(((bool) (true) ), true)), this.createPlayerInTable(this.ftueData.tBot1Id, 2, ( ( this.ftueData.tBot1StartBalance - ((double) (200) ) ) - minFlopBet ), ((double) (0) ), null, new global::haxe.lang.Null<bool>(((bool) (false) ), true)), this.createPlayerInTable(this.ftueData.tBot2Id, 3, ( ( ( this.ftueData.tBot2StartBalance - ((double) (200) ) ) - minFlopBet ) - this.getUserTurnRaise() ), ((double) (0) ), new Array<int>(new int[0]), new global::haxe.lang.Null<bool>(((bool) (true) ), true))});
			}
			
		}
		
		
		public virtual Array<object> createFinishPlayers()
		{
			unchecked
			{
				double minFlopBet = this.ftueData.tBot2FlopBet;
				// No seat has cards. The user gets start + 400 + 2 × tBot2FlopBet + river raise,
				// and the position-3 bot additionally loses the river raise.
				return new Array<object>(new object[]{this.createPlayerInTable(this._userDataProvider.userId, 0, ( ( ( this.ftueData.userStartingBalance + ((double) (400) ) ) + ( ((double) (2) ) * minFlopBet ) ) + this.getUserRiverRaise() ), ((double) (0) ), null, new global::haxe.lang.Null<bool>(((bool) (false) ), true)), this.createPlayerInTable(this.ftueData.tBot1Id, 2, ( ( this.ftueData.tBot1StartBalance - ((double) (200) ) ) - minFlopBet ), ((double) (0) ), null, new global::haxe.lang.Null<bool>(((bool) (false) ), true)), this.createPlayerInTable(this.ftueData.tBot2Id, 3, ( ( ( this.ftueData.tBot2StartBalance - ((double) (200) ) ) - minFlopBet ) - this.getUserRiverRaise() ), ((double) (0) ), null, new global::haxe.lang.Null<bool>(((bool) (false) ), true))});
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction updateBotsMainInfo()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// The bot info update happens inside a FuncAction that captures this controller,
				// so it runs when the sequence reaches it.
				return new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_updateBotsMainInfo_528__Fun(me).Delegate), ((bool) (true) ));
			}
			
		}
		
		
		public virtual bool startFromPreFlop()
		{
			unchecked
			{
				// Any progress up to and including 10, including 0 and negatives, starts from
				// pre-flop. The other starting points need the exact doubles 20, 30, 40 or 50.
				return ( this.ftueData.progress <= ((double) (10) ) );
			}
			
		}
		
		
		public virtual bool startFromFlop()
		{
			unchecked
			{
				return ( this.ftueData.progress == ((double) (20) ) );
			}
			
		}
		
		public virtual bool startFromTurn()
		{
			unchecked
			{
				return ( this.ftueData.progress == ((double) (30) ) );
			}
			
		}
		
		
		public virtual bool startFromRiver()
		{
			unchecked
			{
				return ( this.ftueData.progress == ((double) (40) ) );
			}
			
		}
		
		
		public virtual bool startFromRiverFinish()
		{
			unchecked
			{
				return ( this.ftueData.progress == ((double) (50) ) );
			}
			
		}
		
		
		public virtual void updateHandInfo(double handStrength, double handScores)
		{
			unchecked
			{
				// handScores is turned into a hand name through GameUtils.handNameFromScore before
				// the meter is updated.
				this._gameScene.updateHandStrengthMeter(handStrength, global::lorvinor.utils.GameUtils.handNameFromScore(handScores));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction proceedPreFlop()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// Each street step is a LazyAction around a function object that captures this
				// controller. The content of the step lives in that function object.
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedPreFlop_562__Fun(me));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction proceedFlop()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedFlop_588__Fun(me));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction proceedTurn()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedTurn_614__Fun(me));
			}
			
		}
		
		
		public virtual void onTurnRaiseBarAppear()
		{
			unchecked
			{
				// Drops pending hand sequences and hides the confirm button before the raise-bar
				// tutorial starts. The first call uses 500 and later calls use 10000.
				this._actionButtonActionPlayer.clear();
				this._gameScene.hideConfirmButton();
				this._raiseBarExtension.showFtue(((int) ((this._isFirstRaiseBarApper ? 500 : 10000)) ));
				this._isFirstRaiseBarApper = false;
			}
			
		}
		
		
		public virtual void onRiverRaiseBarAppear()
		{
			unchecked
			{
				this._actionButtonActionPlayer.clear();
				// Unlike the turn variant, this always uses 10000 and leaves the confirm button as
				// it is.
				this._raiseBarExtension.showFtue(((int) (10000) ));
			}
			
		}
		
		
		public virtual void onRaiseBarHided()
		{
			unchecked
			{
				// Hides the hand straight away, while onRaiseBarFtueEnded brings it back after a
				// delay.
				this.hideHandForButton();
			}
			
		}
		
		
		public virtual void onRaiseBarFtueEnded()
		{
			unchecked
			{
				this._gameScene.showConfirmButton();
				// Shows the confirm button and queues the hand to appear after 10000.
				this.showHandForButton(((int) (10000) ));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction proceedRiver()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedRiver_686__Fun(me));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction makeBotAction(int tablePosition, int thinkTime, int actionId, double amout, double playerId)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// Every argument is captured by the function object, including the parameter
				// spelled amout.
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_makeBotAction_809__Fun(thinkTime, tablePosition, playerId, amout, actionId, me));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction proceedUserAction(int actionId, Array<double> raiseAmounts, double callAmount, double maxRaiseAmount, int showHandOfGodDelay, global::haxe.lang.Function postBetActionBuilder)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// postBetActionBuilder is passed through unchanged with the other arguments for
				// the user-action step.
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_proceedUserAction_823__Fun(showHandOfGodDelay, raiseAmounts, postBetActionBuilder, maxRaiseAmount, callAmount, actionId, me));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction startPlayerTurnAnimation(int pos)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::momo.ext.actions.LazyAction(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_startPlayerTurnAnimation_859__Fun(pos, me));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction showUserActionButton(int actionId, Array<double> raiseAmounts, double callAmount, double maxRaiseAmount)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_showUserActionButton_875__Fun(raiseAmounts, maxRaiseAmount, callAmount, actionId, me).Delegate), ((bool) (true) ));
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction forceUpdatePlayersStateAction(Array<object> players)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// The players array is captured by reference, so DTO changes made after this call,
				// such as the Cards and HasCards set in updatePreFlopPlayers, are part of what
				// this action holds.
				global::Evtero.Actions.FuncAction action = new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_forceUpdatePlayersStateAction_882__Fun(players, me).Delegate), ((bool) (true) ));
				return action;
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction updateUserStateAction(int playerState)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				global::Evtero.Actions.FuncAction action = new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_updateUserStateAction_895__Fun(playerState, me).Delegate), ((bool) (true) ));
				return action;
			}
			
		}
		
		
		public virtual void updateUserState(int playerState)
		{
			unchecked
			{
				// Immediate form of updateUserStateAction, with no sequencing.
				this._gameScene.updateUserState(playerState);
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction removeActionTags()
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_removeActionTags_908__Fun(me).Delegate), ((bool) (true) ));
			}
			
		}
		
		
		/// <summary>
		/// For each DTO, logs the seat and adds it to the scene with its HasCards value. It then
		/// forces the stack, current bet and cards and updates the image. The CyteDexerDTO argument
		/// is applied only to table position 0, the user's seat.
		/// </summary>
		public virtual void addPlayers(Array<object> newPlayers, global::lorvinor.data.dto.CyteDexerDTO player)
		{
			unchecked
			{
				int i = 0;
				while (( i < newPlayers.length ))
				{
					global::lorvinor.data.dto.PlayerInTableDTO playerInTable = ((global::lorvinor.data.dto.PlayerInTableDTO) (newPlayers[i]) );
					++ i;
					string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(((string) ("[") ), "TalleNo"), ((string) ("] ") )), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(((string) ("ADD PLAYER #") ), global::haxe.lang.Runtime.toString(playerInTable.tablePosition)), ((string) (": id = ") )), global::haxe.lang.Runtime.toString(playerInTable.CyteDexerId)), ((string) ("; seat = ") )), global::haxe.lang.Runtime.toString(playerInTable.Seat)));
					// PFLog.LOGS is capped at 150 entries. Each push that takes the count above
					// 150 drops the oldest entry once, so a push onto 150 entries reaches 151 and
					// shifts back to 150.
					global::lorvinor.log.PFLog.LOGS.push(message);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 ))
					{
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					
					this._gameScene.addPlayerOnTable(playerInTable.tablePosition, playerInTable.HasCards, ((bool) (false) ));
					this._gameScene.forceUpdatePlayer(playerInTable.tablePosition, playerInTable.Stack, playerInTable.CurrentBet, global::lorvinor.utils.GameUtils.cardsFromPlayerInfo(playerInTable));
					this._gameScene.updatePlayerImage(playerInTable);
					if (( playerInTable.tablePosition == 0 ))
					{
						this._gameScene.updatePlayerMainInfo(player, 0);
					}
					
				}
				
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction roundStartedAnimation(Array<object> players, Array<object> actions)
		{
			unchecked
			{
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				// The deal animation receives a function object that captures actions and this
				// controller.
				global::Evtero.Actions.AbstractAction anim = this._gameScene.dealCardsAnimation(players, new global::lorvinor.controllers.ftue.FtueFixedGameTableController_roundStartedAnimation_931__Fun(actions, me));
				return anim;
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction pokerActionAnimation(global::lorvinor.data.dto.PokerActionDTO action, bool showFlipAnim)
		{
			unchecked
			{
				Array<object> actions = new Array<object>();
				// CyteDexerId is cast to int and used as the scene's player index. A negative
				// value is logged at FATAL level and replaced by an EmptyAction, so the caller
				// still gets a Sequence.
				int playerId = ((int) (action.CyteDexerId) );
				if (( playerId >= 0 ))
				{
					if (showFlipAnim)
					{
						actions.push(this._gameScene.playerFlipAnim(playerId));
					}
					
					// Action ids 9, 3 and 5 first drop the bet labels with the action's amount.
					// The optional flip animation runs before that.
					if (( ( ( action.Action == 9 ) || ( action.Action == 3 ) ) || ( action.Action == 5 ) ))
					{
						actions.push(this.dropLabelsAction(new global::haxe.lang.Null<double>(action.Amount, true)));
					}
					
					actions.push(this._gameScene.pokerActionAnimation(action.Action, action.Amount, playerId));
				}
				else
				{
					string message = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(((string) ("[") ), "TalleNo"), ((string) ("] ") )), global::haxe.lang.Runtime.concat(((string) ("POKER ACTION ERROR: PLAYER NOT ON TABLE (or seat less than 0): ") ), global::haxe.lang.Runtime.toString(action.CyteDexerId)));
					global::lorvinor.log.PFLog.LOGS.push(message);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 ))
					{
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					
					global::momo.debug.Debug._logger.__log(message, global::momo.debug.LogLevel.FATAL, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{((string) ("pokerActionAnimation") ), "pf.controllers.ftue.FtueFixedGameTableController", ((string) ("FtueFixedGameTableController.hx") )}, new int[]{1981972957}, new double[]{((double) (962) )}));
					actions.push(new global::momo.ext.actions.EmptyAction());
				}
				
				global::Evtero.Actions.AbstractAction[] sequenceActions = new global::Evtero.Actions.AbstractAction[actions.length];
				for (int i = 0; i < actions.length; i++)
				{
					sequenceActions[i] = ((global::Evtero.Actions.AbstractAction) (actions[i]) );
				}
				
				return new global::Evtero.Actions.Sequence(sequenceActions);
			}
			
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction dropLabelsAction(global::haxe.lang.Null<double> betAmount)
		{
			unchecked
			{
				// A null betAmount is treated as 0.
				double currentBetAmount = ( (betAmount).hasValue ? betAmount.value : ((double) (0) ) );
				global::lorvinor.controllers.ftue.FtueFixedGameTableController me = this;
				return new global::Evtero.Actions.FuncAction(new System.Action(new global::lorvinor.controllers.ftue.FtueFixedGameTableController_dropLabelsAction_971__Fun(me, currentBetAmount).Delegate), ((bool) (true) ));
			}
			
		}
		
		
		public virtual global::lorvinor.data.dto.PlayerInTableDTO createPlayerInTable(double cyteDexerId, int tablePosition, double stack, double currentBet, Array<int> cards, global::haxe.lang.Null<bool> hasCards)
		{
			unchecked
			{
				// A null hasCards becomes false. CurrentBet is always written as 0, and
				// InitialStack is the given stack.
				bool hasCards1 = ( (hasCards).hasValue ? hasCards.value : ((bool) (false) ) );
				return new global::lorvinor.data.dto.PlayerInTableDTO(){CyteDexerId = cyteDexerId, tablePosition = tablePosition, HasCards = hasCards1, Stack = stack, CurrentBet = ((double) (0) ), InitialStack = stack, Cards = cards};
			}
			
		}
		
		
		public virtual global::lorvinor.data.dto.CyteDexerDTO createCyteDexer(string displayName, string fisrtName, double id, string imageUrl)
		{
			unchecked
			{
				return new global::lorvinor.data.dto.CyteDexerDTO(){DisplayName = displayName, FirstName = fisrtName, Id = id, ImageUrl = imageUrl};
			}
			
		}
		
		public virtual Array<object> createPokerActions()
		{
			unchecked
			{
				Array<object> actions = new Array<object>();
				// Two fixed actions: id 6 for 100 by player 3, then id 7 for 200 by player 0.
				actions.push(this.createSinglePokerAction(6, ((double) (100) ), ((double) (3) )));
				actions.push(this.createSinglePokerAction(7, ((double) (200) ), ((double) (0) )));
				return actions;
			}
			
		}
		
		
		public virtual global::lorvinor.data.dto.PokerActionDTO createSinglePokerAction(int actionId, double amount, double playerId)
		{
			unchecked
			{
				return new global::lorvinor.data.dto.PokerActionDTO(){Action = actionId, Amount = amount, CyteDexerId = playerId};
			}
			
		}
		
		public virtual global::lorvinor.serverpopup.FtueData set_ftueData(global::lorvinor.serverpopup.FtueData value)
		{
			unchecked
			{
				// Assigns and returns the value. It must be called before onStart, which reads
				// ftueData.
				return this.ftueData = value;
			}
			
		}
		
		
	}
}
