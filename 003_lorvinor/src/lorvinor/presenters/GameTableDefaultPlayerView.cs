/*
 * Drives one seat's widgets at a card table from game events and keeps a CyteDexerModel matching
 * what is drawn. The constructor builds the model, the signals and a hidden web image view, then
 * calls initSubviews to find the scene nodes by id and setupListeners to hook balance-label state
 * changes. Immediate updates (forceUpdate*, showActionLabel, showChatMessage, showDeallerButton)
 * change node text and send named events to node state machines. The animation methods build
 * Evtero action trees that the caller sequences and runs. The model's fields (lastActionId,
 * lastChatMessage, isDealer, betAmount) let repeated calls skip work when nothing has changed.
 */
using System;
using Haxe = global::haxe.lang;

namespace lorvinor.presenters
{
	/// <summary>
	/// One seat's view at the table. It binds to nodes in a scene tree by id, keeps a
	/// CyteDexerModel in step with what is drawn, and returns animation actions that the caller
	/// sequences and runs.
	/// </summary>
	public class GameTableDefaultPlayerView : global::lorvinor.presenters.IPlayerView
	{
		/// <summary>
		/// The order matters: initSubviews must run before setupListeners, which reads _balance and
		/// _betConcainer. The web image view can only be attached after initSubviews has found
		/// _userImage. The signals are created before the node wiring, so a click during setup
		/// always finds them.
		/// </summary>
		public GameTableDefaultPlayerView(global::Evtero.Game game, global::Evtero.Scene.V3.ControlNode rootNode, global::sm.shared.UIFactory uiFactory, global::lorvinor.sound.SoundController soundController, global::sydenor.common.network.WebImageLoader webImageLoader)
		{
			unchecked
			{
				// Created fresh per seat; every later method reads and writes this instance.
				this._model = new global::lorvinor.models.CyteDexerModel();
				// Starts at EMPTY, so an early set_playerState(EMPTY) is a no-op that sends no
				// event and emits nothing.
				this._playerState = global::lorvinor.presenters.PlayerViewState.EMPTY;
				this.playerSelected = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
				this._game = game;
				this._uiFactory = uiFactory;
				// Hidden until a load finishes; updateImageUrl hides it again on every new URL.
				this._webImageView = new global::sydenor.common.ui.controls.WebImageSceneObject(game, webImageLoader, null);
				((global::Evtero.Components.GameComponent) (this._webImageView) ).Visible = false;
				this.joinInviteButtonClicked = global::momo.signals._Signal0.Signal0_Impl_._new();
				this.playerStateChanged = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
				this._gameTableSound = soundController.getGameTableSounds();
				this.initSubviews(rootNode);
				this.setupListeners();
				this._userImage.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._webImageView) ));
			}
		}
		
		
		/// <summary>
		/// Finds every widget by id. Child lookups run inside the parent node that was found
		/// earlier, so _balance must be set before _balanceTxt, _betConcainer before the bet nodes,
		/// and _tag before _actionTag. Any id missing from the scene leaves that field with
		/// whatever FindById returns for a miss.
		/// </summary>
		public virtual void initSubviews(global::Evtero.Scene.V3.ControlNode rootNode)
		{
			unchecked
			{
				this._rootScene = rootNode;
				this._betConcainer = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ControlNode>("betConcainer");
				this._balance = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ControlNode>("balanceTxt");
				this._balanceTxt = ((global::Evtero.Scene.V3.AbstractNode) (this._balance) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt");
				this._timeProgress = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("timeProgress");
				this._userImage = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ContainerNode>("userImage");
				this._tag = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ControlNode>("tag");
				this._chipsAmountTxt = ((global::Evtero.Scene.V3.AbstractNode) (this._betConcainer) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("betTxt");
				this._chips = ((global::Evtero.Scene.V3.AbstractNode) (this._betConcainer) ).FindById<global::Evtero.Scene.V3.ControlNode>("chips");
				this._chipsFly = ((global::Evtero.Scene.V3.AbstractNode) (this._betConcainer) ).FindById<global::Evtero.Scene.V3.ControlNode>("chipsFly");
				this._actionTag = ((global::Evtero.Scene.V3.AbstractNode) (this._tag) ).FindById<global::Evtero.Scene.V3.ControlNode>("actionTag");
				this._chatMessage = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ControlNode>("msgChat");
				this._chatMessageTxt = ((global::Evtero.Scene.V3.AbstractNode) (this._chatMessage) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt");
				this._winChipsContainer = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ContainerNode>("chipsCont");
				global::Evtero.Scene.V3.ContainerNode _g_card0_ = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ContainerNode>("card0");
				global::Evtero.Scene.V3.ContainerNode _g_card1_ = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.ContainerNode>("card1");
				// Holder order fixes card indices: index 0 is "card0" and index 1 is "card1".
				// forceUpdateCards, removeCards, receiveCardsAnimation and the length check in
				// showCardsAnimation all rely on this order and count.
				this._cardHolders = new global::Array<object>(new object[]{_g_card0_, _g_card1_});
				// The win-chips view is created through the UI factory and parented under
				// "chipsCont". setPlayerInfo later forwards the seat id to it.
				this._winChips = this._uiFactory.createAndInitialize<global::lorvinor.presenters.GameTableWinChipsView>(typeof(global::lorvinor.presenters.GameTableWinChipsView));
				this._winChipsContainer.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._winChips) ));
				this._btnUser = ((global::Evtero.Scene.V3.AbstractNode) (this._rootScene) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnUser");
				{
					// Clicking the user button goes to onUserSelected, which emits playerSelected
					// only when a player id is set. dispose detaches the same handler.
					global::Evtero.Scene.V3.Widgets.ButtonNode _g1 = this._btnUser;
					((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (_g1) ).Clicked += new global::System.Action(this.onUserSelected);
				}
				{
					// The balance text starts blank and the turn bar starts empty, so a seat shows
					// nothing before its first forceUpdate or turn.
					global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._balanceTxt) ).EditedLine;
					_this.Text = "";
				}
				{
					global::Evtero.Utils.Numeric _this1 = this._timeProgress.Numeric;
					_this1.Value = 0;
				}
			}
		}
		
		
		/// <summary>
		/// Subscribes to the completion of state-enter actions on the balance node. Entering "hide"
		/// triggers onBalanceLabelHidden and entering "show_txt_all" triggers onBalanceLabelAllIn.
		/// The bet container's "disappear" action is wrapped in a closure and stored in
		/// _onBetDisappeared as a dynamic object with a single function field.
		/// </summary>
		public virtual void setupListeners()
		{
			unchecked
			{
				global::Evtero.Actions.AbstractAction _g = default(global::Evtero.Actions.AbstractAction);
				global::Evtero.Actions.AbstractAction _g1 = default(global::Evtero.Actions.AbstractAction);
				global::Evtero.Actions.AbstractAction _g2 = default(global::Evtero.Actions.AbstractAction);
				global::Evtero.Actions.AbstractAction _g3 = default(global::Evtero.Actions.AbstractAction);
				{
					_g = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._balance, "hide");
					_g.Done += new global::System.Action(this.onBalanceLabelHidden);
				}
				{
					_g1 = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._balance, "show_txt_all");
					_g1.Done += new global::System.Action(this.onBalanceLabelAllIn);
				}
				{
					_g2 = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._betConcainer, "disappear");
					// _g3 is an alias of _g2, so the closure captures the same action instance.
					_g3 = _g2;
					global::haxe.lang.Function onFinished = ((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_setupListeners_169__Fun(_g3)) );
					this._onBetDisappeared = new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{onFinished}, new int[]{}, new double[]{});
				}
			}
		}
		
		
		/// <summary>
		/// These wrappers send one named event to one node's state machine. The state graphs
		/// themselves live in the scene. balance_default sends the same "show" event as
		/// balance_show.
		/// </summary>
		public virtual void balance_default()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._balance.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) ));
			}
		}
		
		
		public virtual void balance_show()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._balance.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) ));
			}
		}
		
		
		public virtual void balance_hide()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._balance.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hide")) ));
			}
		}
		
		
		/// <summary>
		/// The bet container accepts "default", "show", "hide", "empty", "decrease", "return" and
		/// "disappear" through the wrappers below. bet_empty is the one resetState uses.
		/// </summary>
		public virtual void bet_default()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("default")) ));
			}
		}
		
		
		public virtual void bet_show()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) ));
			}
		}
		
		
		public virtual void bet_hide()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hide")) ));
			}
		}
		
		
		public virtual void bet_empty()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("empty")) ));
			}
		}
		
		
		public virtual void bet_decrease()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("decrease")) ));
			}
		}
		
		
		public virtual void bet_return()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("return")) ));
			}
		}
		
		
		public virtual void bet_disappear()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._betConcainer.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("disappear")) ));
			}
		}
		
		
		/// <summary>
		/// The tag wrappers act on the outer "tag" node. The specific action label is set
		/// separately on its "actionTag" child in showActionLabel.
		/// </summary>
		public virtual void tag_show()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._tag.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) ));
			}
		}
		
		
		public virtual void tag_hide()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._tag.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hide")) ));
			}
		}
		
		
		public virtual void tag_empty()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._tag.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("empty")) ));
			}
		}
		
		
		public virtual void chatMessage_show()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._chatMessage.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) ));
			}
		}
		
		
		public virtual void chatMessage_hide()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._chatMessage.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("hide")) ));
			}
		}
		
		
		/// <summary>
		/// The dealer button has no node of its own here; its show and hide events go to the root
		/// scene's state machine. showDeallerButton calls these only on a real change.
		/// </summary>
		public virtual void dealerButtonShow()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._rootScene.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("dealer_show")) ));
			}
		}
		
		
		public virtual void dealerButtonHide()
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._rootScene.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("dealer_hide")) ));
			}
		}
		
		
		public virtual global::lorvinor.models.CyteDexerModel get_playerModel()
		{
			unchecked
			{
				return this._model;
			}
		}
		
		
		/// <summary>
		/// Uses the root scene's frame pulse, so the turn progress animator ticks with this seat's
		/// scene.
		/// </summary>
		public virtual global::Evtero.IFramePulse get_framePulse()
		{
			unchecked
			{
				return this._rootScene.FramePulse;
			}
		}
		
		
		public virtual global::lorvinor.presenters.PlayerViewState get_playerState()
		{
			unchecked
			{
				return this._playerState;
			}
		}
		
		
		/// <summary>
		/// Compares by reference and acts only when the state differs. On a change it stores the
		/// new state, sends the matching root event through switchState, and emits
		/// playerStateChanged with the stored state. It returns the argument either way, so setting
		/// the current state again is silent.
		/// </summary>
		public virtual global::lorvinor.presenters.PlayerViewState set_playerState(global::lorvinor.presenters.PlayerViewState state)
		{
			unchecked
			{
				if (( ((object) (this._playerState) ) != ((object) (state) ) ))
				{
					this._playerState = state;
					this.switchState(state);
					this.playerStateChanged.emit(this._playerState);
				}
				
				return state;
			}
		}
		
		
		/// <summary>
		/// Sends the root scene event named by stateNameFromState. For a state that maps to "", the
		/// event still goes out with an empty name.
		/// </summary>
		public virtual void switchState(global::lorvinor.presenters.PlayerViewState state)
		{
			unchecked
			{
				{
					string stateName = this.stateNameFromState(state);
					((global::Evtero.Fsm.BaseState) (this._rootScene.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>(stateName)) ));
				}
			}
		}
		
		
		/// <summary>
		/// Maps enum indices to root-scene event names: 0→"empty", 1→"invite", 3→"regular",
		/// 4→"fold", 5→"open", 6→"win", 7→"win_alone". Index 2 and any other index fall to the
		/// default and yield "". The same names are reused by playerStateAnimation and
		/// showCardsAnimation.
		/// </summary>
		public virtual string stateNameFromState(global::lorvinor.presenters.PlayerViewState state)
		{
			unchecked
			{
				string stateName = default(string);
				switch (((int) (state.index) ))
				{
					case 0:
					{
						stateName = "empty";
						break;
					}
					
					
					case 1:
					{
						stateName = "invite";
						break;
					}
					
					
					case 3:
					{
						stateName = "regular";
						break;
					}
					
					
					case 4:
					{
						stateName = "fold";
						break;
					}
					
					
					case 5:
					{
						stateName = "open";
						break;
					}
					
					
					case 6:
					{
						stateName = "win";
						break;
					}
					
					
					case 7:
					{
						stateName = "win_alone";
						break;
					}
					
					
					default:
					{
						stateName = "";
						break;
					}
					
				}
				
				return stateName;
			}
		}
		
		
		/// <summary>
		/// The state name is resolved when the action is built, not when it runs. The sequence
		/// first runs a closure that gets the target state and this view, then sends the
		/// state-machine event to the root scene.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction playerStateAnimation(global::lorvinor.presenters.PlayerViewState playerState)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				string stateName = this.stateNameFromState(playerState);
				return ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_playerStateAnimation_301__Fun(playerState, _gthis).Delegate)), true)) ), ((global::Evtero.Actions.AbstractAction) (lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._rootScene, stateName)) )})) );
			}
		}
		
		
		/// <summary>
		/// Picks the root event that leads back to "regular" from WIN, WIN_SMALL or SHOWDOWN. Any
		/// other previous state gives an EmptyAction, so callers can always place the result in a
		/// sequence without a null check.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction playerTransitionAnimation(global::lorvinor.presenters.PlayerViewState fromState)
		{
			unchecked
			{
				global::Evtero.Actions.AbstractAction action = default(global::Evtero.Actions.AbstractAction);
				if (( ((object) (fromState) ) == ((object) (lorvinor.presenters.PlayerViewState.WIN) ) ))
				{
					action = lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._rootScene, "win_to_regular");
				}
				else
				{
					if (( ((object) (fromState) ) == ((object) (lorvinor.presenters.PlayerViewState.WIN_SMALL) ) ))
					{
						action = lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._rootScene, "win_alone_to_regular");
					}
					else
					{
						if (( ((object) (fromState) ) == ((object) (lorvinor.presenters.PlayerViewState.SHOWDOWN) ) ))
						{
							action = lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(this._rootScene, "open_to_regular");
						}
						else
						{
							action = ((global::Evtero.Actions.AbstractAction) (new global::momo.ext.actions.EmptyAction()) );
						}
						
					}
					
				}
				
				return action;
			}
		}
		
		
		/// <summary>
		/// Writes seat, name and id into the model. The id is stored as a nullable with a value
		/// present, even when it is 0, so onUserSelected will emit it. The seat id is also passed
		/// to the win-chips view.
		/// </summary>
		public virtual void setPlayerInfo(int seatId, string name, double id)
		{
			unchecked
			{
				this._model.seatId = seatId;
				this._model.name = name;
				this._model.id = new global::haxe.lang.Null<double>(id, true);
				this._winChips.setPlayerSeatId(seatId);
			}
		}
		
		
		/// <summary>
		/// The request size comes from the image container's current bounding rectangle, so the
		/// container must already be laid out. The final URI is built by NetworkUtils from the
		/// given URL and user id.
		/// </summary>
		public virtual void setPlayerImage(string imageUrl, string userFbId)
		{
			unchecked
			{
				global::Evtero.Size desiredSize = default(global::Evtero.Size);
				desiredSize = default(global::Evtero.Size);
				{
					global::Evtero.Rectangle _this = ((global::Evtero.Scene.V3.AbstractNode) (this._userImage) ).BoundingRect;
					desiredSize = _this.Size;
				}
				
				string uri = lorvinor.utils.NetworkUtils.getPlayerImageUri(imageUrl, userFbId, ((global::Evtero.Size) (desiredSize) ));
				this.updateImageUrl(uri);
			}
		}
		
		
		/// <summary>
		/// The view is hidden first, so a previous picture never stays on screen while a new one
		/// loads. A null URI skips loading and leaves the image hidden, but the model still records
		/// null. clearViews uses this path.
		/// </summary>
		public virtual void updateImageUrl(string uri)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				((global::Evtero.Components.GameComponent) (this._webImageView) ).Visible = false;
				if (!(string.Equals(uri, ((string) (default(string)) )) ))
				{
					{
						// This writes the signal's slot storage directly. With no slots yet, the
						// first handler becomes the single slot. If a single slot already exists,
						// it is moved into a new array and cleared, and then the second handler
						// closure is pushed. From that point every call appends to the array.
						global::momo.signals.SignalBase1<bool> this1 = this._webImageView.loaded;
						if (this1._slots == null)
						{
							if (this1._singleSlot == null)
							{
								this1._singleSlot = new global::momo.signals.SignalSlot<object>(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_updateImageUrl_341__Fun_0(_gthis)) ), true);
							}
							else
							{
								this1._slots = new global::Array<object>(new object[]{this1._singleSlot});
								this1._singleSlot = default(object);
							}
							
						}
						
						if (this1._slots != null)
						{
							this1._slots.push(new global::momo.signals.SignalSlot<object>(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_updateImageUrl_341__Fun(_gthis)) ), true));
						}
						
					}
					
					this._webImageView.set_url(uri);
				}
				
				this._model.imageUrl = uri;
			}
		}
		
		
		/// <summary>
		/// Resets seat visuals and the model, then blanks the name and sets the id to 0 while
		/// keeping whatever seatId the model holds after reset. It then clears the image and stops
		/// the turn timer, leaving the bar at 0.
		/// </summary>
		public virtual void clearViews()
		{
			unchecked
			{
				this.resetState();
				this.setPlayerInfo(this._model.seatId, "", ((double) (0) ));
				this.updateImageUrl(default(string));
				this.stopTurnProgress();
			}
		}
		
		
		/// <summary>
		/// The action label is reset first, so lastActionId is 0 before _model.reset() runs. Cards
		/// are removed and disposed, and the bet container gets its "empty" event.
		/// </summary>
		public virtual void resetState()
		{
			unchecked
			{
				this.resetActionLabel();
				this.removeCards();
				this.bet_empty();
				this._model.reset();
			}
		}
		
		
		/// <summary>
		/// Sets the model's cards to null, then removes and disposes the child with id "card" in
		/// each holder. Holders without a card are skipped, so calling this twice is harmless.
		/// </summary>
		public virtual void removeCards()
		{
			unchecked
			{
				this._model.cards = default(global::Array<int>);
				{
					int _g = 0;
					global::Array<object> _g1 = this._cardHolders;
					while (_g < _g1.length)
					{
						global::Evtero.Scene.V3.ContainerNode h = ((global::Evtero.Scene.V3.ContainerNode) (_g1[_g]) );
						++_g;
						global::lorvinor.presenters.GameTableCardView cachedCard = ((global::Evtero.Scene.V3.AbstractNode) (h) ).FindById<global::lorvinor.presenters.GameTableCardView>("card");
						if (cachedCard != default(global::lorvinor.presenters.GameTableCardView))
						{
							h.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (cachedCard) ), ((global::Evtero.Components.ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Dispose) ));
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Writes all three values to the model first, then redraws balance, bet and cards from the
		/// model without animation. It is used to resync a seat to authoritative values.
		/// </summary>
		public virtual void forceUpdateInfo(double totalChips, double bet, global::Array<int> cards)
		{
			unchecked
			{
				this._model.totalChipsAmount = totalChips;
				this._model.betAmount = bet;
				this._model.cards = cards;
				this.forceUpdateTotalChips(this._model.totalChipsAmount);
				this.forceUpdateBet(this._model.betAmount);
				this.forceUpdateCards(this._model.cards);
			}
		}
		
		
		/// <summary>
		/// Besides setting the model and the label, this appends a tagged "FORCE UPDATE BALANCE:
		/// &lt;amount&gt;" line to PFLog.LOGS. The exception variable is always default, so the
		/// exception suffix is always empty.
		/// </summary>
		public virtual void forceUpdateTotalChips(double amount)
		{
			unchecked
			{
				this._model.totalChipsAmount = amount;
				{ object exception = default(object);
				object _g = exception;
				string _g2 = "";
				_g2 = ( _g2 + "[" );
				_g2 = ( _g2 + "TalleNo" );
				_g2 = ( _g2 + "] " );
				string _g3 = "";
				_g3 = ( _g3 + "FORCE UPDATE BALANCE: " );
				_g3 = ( _g3 + global::haxe.lang.Runtime.toString(amount) );
				_g2 = ( _g2 + _g3 );
				_g2 = ( _g2 + ( (_g == default(object)) ? "" : ( "\nException: " + global::Std.@string(_g) ) ) );
				string d = _g2;
				global::lorvinor.log.PFLog.LOGS.push(d);
				// Caps the shared log at 150 entries: once a push makes it 151, the oldest entry
				// is shifted off.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 ))
				{
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				}
				
				string text = lorvinor.utils.TextUtils.amountToString(amount, default(global::haxe.lang.Null<bool>));
				{
					global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._balanceTxt) ).EditedLine;
					_this.Text = text;
				}
				
				// Sends "show" to the balance node after the text is set, so the new amount is
				// what becomes visible.
				this.balance_default();
			}
		}
		
		
		/// <summary>
		/// The bet container is switched to "default" only for positive amounts. For 0 or negative
		/// amounts the container keeps its current state, but its text and chip colour are still
		/// updated, and the colour becomes "red".
		/// </summary>
		public virtual void forceUpdateBet(double betAmount)
		{
			unchecked
			{
				if (( betAmount > 0 ))
				{
					this.bet_default();
				}
				
				this.setChipsColorForAmount(betAmount);
				string betText = lorvinor.utils.TextUtils.amountToShortString(betAmount, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
				{
					global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._chipsAmountTxt) ).EditedLine;
					_this.Text = betText;
				}
				
			}
		}
		
		
		/// <summary>
		/// A null array leaves every holder untouched. Otherwise each holder gets a card view,
		/// created with id "card" if missing so removeCards can find it later. A slot shows its
		/// face only when the array has an entry for it that is 0 or more; otherwise it shows the
		/// small back. Example: cards [12, -1] gives holder 0 the face for 12 and holder 1 a back.
		/// A one-element array gives holder 1 a back.
		/// </summary>
		public virtual void forceUpdateCards(global::Array<int> cards)
		{
			unchecked
			{
				if (cards != default(global::Array<int>))
				{
					{
						int _g = 0;
						int _g1 = this._cardHolders.length;
						while (_g < _g1)
						{
							int i = _g++;
							global::Evtero.Scene.V3.ContainerNode cardHolder = ((global::Evtero.Scene.V3.ContainerNode) (this._cardHolders[i]) );
							global::lorvinor.presenters.GameTableCardView cachedCard = ((global::Evtero.Scene.V3.AbstractNode) (cardHolder) ).FindById<global::lorvinor.presenters.GameTableCardView>("card");
							if (cachedCard == default(global::lorvinor.presenters.GameTableCardView))
							{
								cachedCard = this._uiFactory.createAndInitialize<global::lorvinor.presenters.GameTableCardView>(typeof(global::lorvinor.presenters.GameTableCardView));
								((global::Evtero.Components.GameComponent) (cachedCard) ).Id = "card";
								cardHolder.AddChild(((global::Evtero.Scene.V3.AbstractNode) (cachedCard) ));
							}
							
							if (( ( i < cards.length ) && ( cards[i] >= 0 ) ))
							{
								cachedCard.sceneCards_Static();
								cachedCard.setUniqueCardId(cards[i]);
							}
							else
							{
								cachedCard.sceneCards_BackSmall();
							}
							
						}
						
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// The same colour event goes to both the resting chip stack and the flying chips, so the
		/// two always match.
		/// </summary>
		public virtual void setChipsColorForAmount(double betAmount)
		{
			unchecked
			{
				((global::Evtero.Fsm.BaseState) (this._chips.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>(chipsColorForAmount(betAmount))) ));
				((global::Evtero.Fsm.BaseState) (this._chipsFly.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>(chipsColorForAmount(betAmount))) ));
			}
		}
		
		
		/// <summary>
		/// Buckets amounts on a log scale between 10^2 and 10^12 into ten colours. Amounts of 100
		/// or less skip the log formula and give index 0 ("red"), which also keeps Log away from
		/// zero or negative values. Example: 10,000 gives 9·(ln 10^4 − ln 10^2)/(ln 10^12 − ln
		/// 10^2) = 9·2/10 = 1.8, which rounds to 2, "green". 10^8 gives 5.4, which rounds to 5,
		/// "crimson". 10^12 and above give 9 or more, which falls to "goldAndBlack".
		/// </summary>
		private static string chipsColorForAmount(double betAmount)
		{
			unchecked
			{
				int colorIndex = 0;
				double amountLog = global::System.Math.Log(betAmount);
				double maxLog = global::System.Math.Log(global::System.Math.Pow(10.0, 12.0));
				double minLog = global::System.Math.Log(global::System.Math.Pow(10.0, 2.0));
				if (( betAmount > 100 ))
				{
					colorIndex = global::Math.round(( ( 9.0 * ( amountLog - minLog ) ) / ( maxLog - minLog ) ));
				}
				
				if (( colorIndex < 0 ))
				{
					colorIndex = 0;
				}
				
				switch (colorIndex)
				{
					case 0:
					{
						return "red";
					}
					
					
					case 1:
					{
						return "blue";
					}
					
					
					case 2:
					{
						return "green";
					}
					
					
					case 3:
					{
						return "orange";
					}
					
					
					case 4:
					{
						return "violet";
					}
					
					
					case 5:
					{
						return "crimson";
					}
					
					
					case 6:
					{
						return "black";
					}
					
					
					case 7:
					{
						return "gold";
					}
					
					
					case 8:
					{
						return "goldAndCrimson";
					}
					
					
					default:
					{
						return "goldAndBlack";
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Deduplicates on the model's lastActionId, so repeating the same id sends no events. Id 0
		/// hides the tag and any other id shows it. The actionTag child then receives the tag name
		/// that GameUtils maps for the id. After resetActionLabel, a call with 0 does nothing,
		/// because 0 is already stored.
		/// </summary>
		public virtual void showActionLabel(int actionId)
		{
			unchecked
			{
				if (( this._model.lastActionId != actionId ))
				{
					this._model.lastActionId = actionId;
					if (( actionId == 0 ))
					{
						this.tag_hide();
					}
					else
					{
						this.tag_show();
					}
					
					((global::Evtero.Fsm.BaseState) (this._actionTag.StateMachine) ).SendEvent(((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>(lorvinor.utils.GameUtils.actionTagForId(actionId))) ));
				}
				
			}
		}
		
		
		/// <summary>
		/// Clears the stored id and sends "empty" to the tag, so the next non-zero id always shows
		/// again.
		/// </summary>
		public virtual void resetActionLabel()
		{
			unchecked
			{
				this._model.lastActionId = 0;
				this.tag_empty();
			}
		}
		
		
		/// <summary>
		/// Builds a new animator on this seat's frame pulse that drives onTimeValueChanged from 0
		/// to totalTime. The closure refers to onTimeValueChanged by name, so renaming that method
		/// breaks the binding.
		/// </summary>
		public virtual void startTurnProgress(int totalTime)
		{
			unchecked
			{
				this._turnProgressAnimator = new global::momo.ext.ReversibleProgressAnimator(this.get_framePulse(), ((double) (1) ), new global::haxe.lang.Closure(this, "onTimeValueChanged", 993180783), default(global::haxe.lang.Function), default(global::haxe.lang.Function));
				this._turnProgressAnimator.animate(((double) (0) ), ((double) (totalTime) ));
			}
		}
		
		
		/// <summary>
		/// Can be called with no animator running. Disposal happens before clearing the reference,
		/// and the bar is always forced back to 0 afterwards.
		/// </summary>
		public virtual void stopTurnProgress()
		{
			unchecked
			{
				if (this._turnProgressAnimator != null)
				{
					this._turnProgressAnimator.Dispose();
					this._turnProgressAnimator = default(global::momo.ext.ReversibleProgressAnimator);
				}
				
				this.onTimeValueChanged(((double) (0) ));
			}
		}
		
		
		/// <summary>
		/// The progress widget takes a float, so the double value is narrowed here.
		/// </summary>
		public virtual void onTimeValueChanged(double value)
		{
			unchecked
			{
				global::Evtero.Utils.Numeric _this = this._timeProgress.Numeric;
				_this.Value = ((float) (value) );
			}
		}
		
		
		/// <summary>
		/// Just forwards to joinInviteButtonClicked; nothing in this class connects this handler to
		/// a node.
		/// </summary>
		public virtual void onAddButtonClicked()
		{
			unchecked
			{
				this.joinInviteButtonClicked.emit();
			}
		}
		
		
		/// <summary>
		/// A message equal to the stored lastChatMessage is ignored, so the same text is not shown
		/// or played twice in a row. New text is written before the bubble's "show" event, so the
		/// bubble never appears with the old text. A sound plays and a closure is scheduled to run
		/// after 5000 ms.
		/// </summary>
		public virtual void showChatMessage(string message)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				if (!(string.Equals(this._model.lastChatMessage, message)))
				{
					this._model.lastChatMessage = message;
					{
						global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._chatMessageTxt) ).EditedLine;
						_this.Text = message;
					}
					
					this.chatMessage_show();
					this._gameTableSound.playSound("chatBubbleAppears", default(global::haxe.lang.Null<bool>));
					{
						global::haxe.lang.Function _g = new global::lorvinor.presenters.GameTableDefaultPlayerView_showChatMessage_483__Fun(_gthis);
						global::wrappers.Timer.delay(_g, 5000);
					}
					
				}
				
			}
		}
		
		
		/// <summary>
		/// Returns a no-op EmptyAction, so a caller's sequence can always include a flip step for
		/// this seat.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction flipAnimation()
		{
			unchecked
			{
				return ((global::Evtero.Actions.AbstractAction) (new global::momo.ext.actions.EmptyAction()) );
			}
		}
		
		
		/// <summary>
		/// Builds a new card view with id "card" and flies it from the dealer node to the holder at
		/// cardIndex (0 or 1) over 500 ms. The interpolation helper is created once and cached in
		/// its static __hx_current, then reused by later calls. The sequence runs a closure with
		/// the holder and card, then a closure with this view, then the move, then a closure with
		/// the card.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction receiveCardsAnimation(global::Evtero.Scene.V3.ContainerNode dealer, int cardIndex)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				global::lorvinor.presenters.GameTableCardView card = this._uiFactory.createAndInitialize<global::lorvinor.presenters.GameTableCardView>(typeof(global::lorvinor.presenters.GameTableCardView));
				((global::Evtero.Components.GameComponent) (card) ).Id = "card";
				global::Evtero.Scene.V3.ContainerNode cardHolder = ((global::Evtero.Scene.V3.ContainerNode) (this._cardHolders[cardIndex]) );
				global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun_0 interpolation = default(global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun_0);
				if (global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun_0.__hx_current != null)
				{
					interpolation = global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun_0.__hx_current;
				}
				else
				{
					interpolation = new global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun_0();
					global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun_0.__hx_current = interpolation;
				}
				
				global::Evtero.Actions.Interval.InterpolateIntervalAction<global::Evtero.Vector2D> moveAction = new global::evtero.ext.actions.MoveFromToObjectAction(((global::Evtero.Scene.V3.AbstractNode) (card) ), ((global::Evtero.Scene.V3.AbstractNode) (dealer) ), ((global::Evtero.Scene.V3.AbstractNode) (cardHolder) )).WithInterpolateFunction(((global::System.Func<global::Evtero.Vector2D, global::Evtero.Vector2D, float, global::Evtero.Vector2D>) (new global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_505__Fun(interpolation).Delegate)));
				((global::Evtero.Actions.Interval.AbstractIntervalAction) (moveAction) ).DurationInMilliseconds = 500;
				return ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_500__Fun(cardHolder, card).Delegate)), true)) ), ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_508__Fun(_gthis).Delegate)), true)) ), ((global::Evtero.Actions.AbstractAction) (moveAction) ), ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_receiveCardsAnimation_517__Fun(card).Delegate)), true)) )})) );
			}
		}
		
		
		/// <summary>
		/// Wraps a closure holding the cards and this view in a LazyAction, so what it produces
		/// comes from that closure rather than from state at call time.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction revealCardsAction(global::Array<int> cards)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				return ((global::Evtero.Actions.AbstractAction) (new global::momo.ext.actions.LazyAction(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_revealCardsAction_525__Fun(cards, _gthis)) ))) );
			}
		}
		
		
		/// <summary>
		/// Returns an EmptyAction when cards are null or there are fewer of them than the two
		/// holders, so only a full hand is revealed. Otherwise the steps run in order: a setup
		/// closure with the cards, entering the showdown ("open") state, two closures on this view,
		/// and finally a wait.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction showCardsAnimation(global::Array<int> cards)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				if (( ( cards == default(global::Array<int>) ) || ( cards.length < this._cardHolders.length ) ))
				{
					return ((global::Evtero.Actions.AbstractAction) (new global::momo.ext.actions.EmptyAction()) );
				}
				
				global::Array<object> seq = new global::Array<object>();
				{
					global::Evtero.Actions.AbstractAction _g = ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_showCardsAnimation_568__Fun(cards, _gthis).Delegate)), true)) );
					seq.push(((global::Evtero.Actions.AbstractAction) (_g) ));
				}
				
				string stateName = this.stateNameFromState(lorvinor.presenters.PlayerViewState.SHOWDOWN);
				// The state-enter action for "open" is created before the closure that sends the
				// event, so it already exists when the state is entered. The final WaitAction's
				// completion function is built around it.
				global::Evtero.Actions.AbstractAction stateEntered = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._rootScene, stateName);
				global::Evtero.Actions.AbstractAction enterState = ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_showCardsAnimation_583__Fun(stateName, _gthis).Delegate)), true)) );
				global::haxe.lang.Function onFinished = new global::lorvinor.presenters.GameTableDefaultPlayerView_showCardsAnimation_587__Fun(stateEntered);
				global::momo.ext.actions.WaitAction waitStateEntered = new global::momo.ext.actions.WaitAction(new global::haxe.lang.DynamicObject(new int[]{99598402}, new object[]{onFinished}, new int[]{}, new double[]{}));
				global::Evtero.Actions.AbstractAction afterOpen = ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_showCardsAnimation_589__Fun(_gthis).Delegate)), true)) );
				global::Evtero.Actions.AbstractAction finishOpen = ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_showCardsAnimation_593__Fun(_gthis).Delegate)), true)) );
				seq.push(enterState);
				seq.push(afterOpen);
				seq.push(finishOpen);
				seq.push(((global::Evtero.Actions.AbstractAction) (waitStateEntered) ));
				
				// Copies the dynamic list into a typed array, because Sequence takes an
				// AbstractAction[].
				global::Evtero.Actions.AbstractAction[] actions = new global::Evtero.Actions.AbstractAction[seq.length];
				{
					int _g = 0;
					int _g1 = seq.length;
					while (( _g < _g1 ))
					{
						int i = _g++;
						actions[i] = ((global::Evtero.Actions.AbstractAction) (seq[i]) );
					}
					
				}
				
				return ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Sequence(actions)) );
			}
		}
		
		
		/// <summary>
		/// Wraps a closure holding the dealer node and this view in a LazyAction. The fold visuals
		/// are assembled in that closure.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction foldCardsAnimation(global::Evtero.Scene.V3.AbstractNode dealer)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				return ((global::Evtero.Actions.AbstractAction) (new global::momo.ext.actions.LazyAction(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_foldCardsAnimation_612__Fun(dealer, _gthis)) ))) );
			}
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction getFoldSoundAction()
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				return ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_getFoldSoundAction_658__Fun(_gthis).Delegate)), true)) );
			}
		}
		
		
		public virtual global::Evtero.Actions.AbstractAction checkAction()
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				return ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_checkAction_664__Fun(_gthis).Delegate)), true)) );
			}
		}
		
		
		/// <summary>
		/// The difference is computed against the model's bet when the action is built, not when it
		/// runs. Example: betAmount 200 and totalBet 500 give a change of 300, which goes to
		/// changeTotalChipsAction. A closure with totalBet follows it. Building two of these before
		/// either runs makes both use the same starting bet.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction changeBetAction(double totalBet)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				double change = ( totalBet - this._model.betAmount );
				return ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.Sequence(new global::Evtero.Actions.AbstractAction[]{((global::Evtero.Actions.AbstractAction) (this.changeTotalChipsAction(change)) ), ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_changeBetAction_675__Fun(totalBet, _gthis).Delegate)), true)) )})) );
			}
		}
		
		
		/// <summary>
		/// Wraps a closure holding the winning pot node and this view in a LazyAction.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction handoffChipsAnimation(global::Evtero.Scene.V3.AbstractNode winningPot)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				return ((global::Evtero.Actions.AbstractAction) (new global::momo.ext.actions.LazyAction(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_handoffChipsAnimation_710__Fun(winningPot, _gthis)) ))) );
			}
		}
		
		
		/// <summary>
		/// Only winAmount is passed on to the closure; totalBalanceIncreased is accepted but not
		/// captured.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction winAnimation(double winAmount, bool totalBalanceIncreased)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				global::momo.ext.actions.LazyAction handoffChipsAnim = new global::momo.ext.actions.LazyAction(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_winAnimation_735__Fun(winAmount, _gthis)) ));
				return ((global::Evtero.Actions.AbstractAction) (handoffChipsAnim) );
			}
		}
		
		
		/// <summary>
		/// As with winAnimation, only winAmount reaches the closure; totalBalanceIncreased is not
		/// used here.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction simpleWinAnimation(double winAmount, bool totalBalanceIncreased)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				global::momo.ext.actions.LazyAction winRouletteAnim = new global::momo.ext.actions.LazyAction(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_simpleWinAnimation_753__Fun(winAmount, _gthis)) ));
				return ((global::Evtero.Actions.AbstractAction) (winRouletteAnim) );
			}
		}
		
		
		/// <summary>
		/// Returns a single FuncAction whose closure holds the amount and this view.
		/// changeBetAction passes the bet difference here.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction changeTotalChipsAction(double decreaseBy)
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				global::Evtero.Actions.AbstractAction r = ((global::Evtero.Actions.AbstractAction) (new global::Evtero.Actions.FuncAction(((global::System.Action) (new global::lorvinor.presenters.GameTableDefaultPlayerView_changeTotalChipsAction_771__Fun(decreaseBy, _gthis).Delegate)), true)) );
				return ((global::Evtero.Actions.AbstractAction) (r) );
			}
		}
		
		
		/// <summary>
		/// Wraps a closure on this view in a LazyAction. It is the animated counterpart to the
		/// immediate resetState.
		/// </summary>
		public virtual global::Evtero.Actions.AbstractAction resetStateAnimation()
		{
			unchecked
			{
				global::lorvinor.presenters.GameTableDefaultPlayerView _gthis = this;
				global::momo.ext.actions.LazyAction r = new global::momo.ext.actions.LazyAction(((global::haxe.lang.Function) (new global::lorvinor.presenters.GameTableDefaultPlayerView_resetStateAnimation_780__Fun(_gthis)) ));
				return ((global::Evtero.Actions.AbstractAction) (r) );
			}
		}
		
		
		public virtual void disableInviteButton(bool disabled)
		{
		}
		
		
		/// <summary>
		/// Detaches onUserSelected from the user button. It then asks ControlNodeExtensions for the
		/// "hide" and "show_txt_all" state-enter actions on the balance node and detaches the two
		/// balance handlers from them.
		/// </summary>
		public virtual void dispose()
		{
			unchecked
			{
				{
					global::Evtero.Scene.V3.Widgets.ButtonNode _g = this._btnUser;
					((global::Evtero.Scene.V3.Widgets.AbstractButtonNode) (_g) ).Clicked -= new global::System.Action(this.onUserSelected);
				}
				{
					global::Evtero.Actions.AbstractAction _g = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._balance, "hide");
					_g.Done -= new global::System.Action(this.onBalanceLabelHidden);
				}
				{
					global::Evtero.Actions.AbstractAction _g = lorvinor.utils.ControlNodeExtensions.stateEnterAction(this._balance, "show_txt_all");
					_g.Done -= new global::System.Action(this.onBalanceLabelAllIn);
				}
			}
		}
		
		
		/// <summary>
		/// Runs when the balance node finishes entering "hide". While hidden, the label is
		/// rewritten from the model's totalChipsAmount, and then "show" is sent, so a hide/show
		/// cycle reveals the updated balance.
		/// </summary>
		public virtual void onBalanceLabelHidden()
		{
			unchecked
			{
				string text = lorvinor.utils.TextUtils.amountToString(this._model.totalChipsAmount, default(global::haxe.lang.Null<bool>));
				{
					global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._balanceTxt) ).EditedLine;
					_this.Text = text;
				}
				
				this.balance_show();
			}
		}
		
		
		/// <summary>
		/// Runs when the balance node enters "show_txt_all", and sets the label to the formatted
		/// zero amount.
		/// </summary>
		public virtual void onBalanceLabelAllIn()
		{
			unchecked
			{
				string text = lorvinor.utils.TextUtils.amountToString(((double) (0) ), default(global::haxe.lang.Null<bool>));
				{
					global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._balanceTxt) ).EditedLine;
					_this.Text = text;
				}
				
			}
		}
		
		
		/// <summary>
		/// Updates only the bet text and chip colours; the model's betAmount is left unchanged, so
		/// callers must set it themselves if needed.
		/// </summary>
		public virtual void changeBetValue(double value)
		{
			unchecked
			{
				string newBetText = lorvinor.utils.TextUtils.amountToShortString(value, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
				{
					global::Evtero.Utils.EditedLine _this = ((global::Evtero.Scene.V3.TextRendererNode) (this._chipsAmountTxt) ).EditedLine;
					_this.Text = newBetText;
				}
				
				this.setChipsColorForAmount(value);
			}
		}
		
		
		/// <summary>
		/// Emits nothing while the model id has no value. After clearViews the id is 0 with a value
		/// present, so a click then emits 0.
		/// </summary>
		public virtual void onUserSelected()
		{
			unchecked
			{
				if (this._model.id.hasValue)
				{
					this.playerSelected.emit(this._model.id.value);
				}
				
			}
		}
		
		
		/// <summary>
		/// Uses the model's isDealer flag so events are sent only on a change. Example: show=true
		/// while not dealer sends "dealer_show"; calling it again with true sends nothing. The flag
		/// is written last, after the event decision.
		/// </summary>
		public virtual void showDeallerButton(bool show)
		{
			unchecked
			{
				if (( show && ( ! this._model.isDealer ) ))
				{
					this.dealerButtonShow();
				}
				else
				{
					if (( (  ! show ) && this._model.isDealer ))
					{
						this.dealerButtonHide();
					}
					
				}
				
				this._model.isDealer = show;
			}
		}
		
		
		/// <summary>
		/// These getters return fixed sound keys that subclasses can override; the raise and all-in
		/// getters both return "placingRaise".
		/// </summary>
		public virtual string getCheckSoundName()
		{
			unchecked
			{
				return "opponentCheck";
			}
		}
		
		
		public virtual string getCallSoundName()
		{
			unchecked
			{
				return "opponentCall";
			}
		}
		
		
		public virtual string getRaiseSoundName()
		{
			unchecked
			{
				return "placingRaise";
			}
		}
		
		
		public virtual string getAllInSoundName()
		{
			unchecked
			{
				return "placingRaise";
			}
		}
		
		
		public virtual string getFoldSoundName()
		{
			unchecked
			{
				return "opponentFold";
			}
		}
		
		
		public virtual string getReturnBetSoundName()
		{
			unchecked
			{
				return "chipsReturn";
			}
		}
		
		
		public virtual string getWinSoundName()
		{
			unchecked
			{
				return "playerShowdownWin";
			}
		}
		
		
		public virtual string getSimpleWinSoundName()
		{
			unchecked
			{
				return "playerSimpleWin";
			}
		}
		
		
		/// <summary>
		/// Emits the model's player id when the user button is clicked and an id is set.
		/// </summary>
		public global::momo.signals.SignalBase1<double> playerSelected;
		
		public global::Evtero.Game _game;
		
		public global::Evtero.Scene.V3.ControlNode _rootScene;
		
		public global::Evtero.Scene.V3.ContainerNode _userImage;
		
		public global::Evtero.Scene.V3.ControlNode _balance;
		
		public global::Evtero.Scene.V3.BitmapTextNode _balanceTxt;
		
		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _timeProgress;
		
		public global::Evtero.Scene.V3.ControlNode _betConcainer;
		
		public global::Evtero.Scene.V3.BitmapTextNode _chipsAmountTxt;
		
		public global::Evtero.Scene.V3.ControlNode _chips;
		
		public global::Evtero.Scene.V3.ControlNode _chipsFly;
		
		/// <summary>
		/// Holds the two "card0"/"card1" containers as objects; every reader casts them back to
		/// ContainerNode.
		/// </summary>
		public global::Array<object> _cardHolders;
		
		public global::Evtero.Scene.V3.ContainerNode _winChipsContainer;
		
		public global::lorvinor.presenters.GameTableWinChipsView _winChips;
		
		public global::Evtero.Scene.V3.ControlNode _tag;
		
		public global::Evtero.Scene.V3.ControlNode _actionTag;
		
		public global::Evtero.Scene.V3.ControlNode _chatMessage;
		
		public global::Evtero.Scene.V3.BitmapTextNode _chatMessageTxt;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnUser;
		
		public global::sydenor.common.ui.controls.WebImageSceneObject _webImageView;
		
		public global::sm.shared.UIFactory _uiFactory;
		
		/// <summary>
		/// Null when no turn timer is running; stopTurnProgress disposes it and clears it.
		/// </summary>
		public global::momo.ext.ReversibleProgressAnimator _turnProgressAnimator;
		
		/// <summary>
		/// A dynamic object set in setupListeners with one function field that wraps the bet
		/// "disappear" state-enter action.
		/// </summary>
		public object _onBetDisappeared;
		
		/// <summary>
		/// Written only by set_playerState after a reference-inequality check, and read back by
		/// get_playerState.
		/// </summary>
		public global::lorvinor.presenters.PlayerViewState _playerState;
		
		/// <summary>
		/// Mirrors what is drawn: the dedupe fields (lastActionId, lastChatMessage, isDealer)
		/// decide whether events are sent, and totalChipsAmount feeds the balance label refresh.
		/// </summary>
		public global::lorvinor.models.CyteDexerModel _model;
		
		public global::lorvinor.sound.GameTableSounds _gameTableSound;
		
		public global::momo.signals.SignalBase0 joinInviteButtonClicked;
		
		/// <summary>
		/// Emits the new PlayerViewState whenever set_playerState actually changes it.
		/// </summary>
		public global::momo.signals.SignalBase1<object> playerStateChanged;
	}
}
