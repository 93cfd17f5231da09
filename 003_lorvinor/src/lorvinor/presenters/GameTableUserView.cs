/*
 * Drives the local player's seat on a game table: the level bar and its XP animation, the
 * hand-strength bar and label, dealt cards, chip and orb win effects, and turn-timer sounds.
 * initSubviews must run before the other helpers, because it resolves the child nodes by id, hooks
 * the join button and hooks the hand-strength "empty" state. setLevelInfo and setHandInfo store
 * start and end values in fields and start animators whose value callbacks ease between them. The
 * show and hide helpers drive visuals by sending string events to node state machines. Win
 * animations are sequences that pause until the shared _orbStart signal fires, and dispose undoes
 * the subscriptions made in the constructor and in initSubviews.
 */
using System;
using haxe.lang;
using Evtero;
using Evtero.Components;
using momo.ext;
using evtero.ext.utils;
using momo.system;
using momo.system.particles;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using momo.signals;
using lorvinor.log;
using lorvinor.utils;
using sydenor.common.network;
using sm.shared;
using lorvinor.sound;
using hxautofac;
using Evtero.Utils;
using momo.ext.actions;
using Evtero.Actions;
using Evtero.Actions.Interval;
using evtero.ext.actions;
using Evtero.Fsm;
using Evtero.Events;
namespace lorvinor.presenters
{
	/// <summary>
	/// Overrides the base player view's dealing, reveal, fold, win and chip animations with the
	/// user's own versions; the animation bookkeeping lives in the public fields declared at the
	/// end.
	/// </summary>
	public class GameTableUserView : GameTableDefaultPlayerView
	{
		/// <summary>
		/// The parameter filter is attached to the root node so that param events raised in its
		/// subtree reach onParamEventOccured. The particle node gets orbsCreator as the factory it
		/// calls with a count of orbs. _xpLvlUp starts false, meaning no level-up animation is
		/// pending.
		/// </summary>
		public GameTableUserView ( Game game, ControlNode rootSceneObject, UIFactory uiFactory, SoundController soundController, WebImageLoader webImageLoader ) : base( game, rootSceneObject, uiFactory, soundController, webImageLoader )
		{
			_orbStart = momo.signals._Signal0.Signal0_Impl_._new();
			_eventFilter = new ParamEventFilter();
			_xpLvlUp = false;
			_hsGlowShown = false;
			levelUp = momo.signals._Signal1.Signal1_Impl_._new<int>();
			_eventFilter.onParamEvent.@add( new Closure( this, "onParamEventOccured", 262112095 ) );
			((ContainerNode)( rootSceneObject )).EventFilters.Add( _eventFilter );
			_orbParticles = new ParticleEffectNode( game , new Closure( this, "orbsCreator", 1382629208 ) );
		}
		
		/// <summary>
		/// Sends "show_txt_all" to the state machine of _balance, which this class does not set
		/// itself.
		/// </summary>
		public virtual void balance_showAllIn (  )
		{
			BaseState stateMachine = this._balance.StateMachine;
			Event stateEvent = new ParamEvent<string>("show_txt_all");
			stateMachine.SendEvent( stateEvent );
		}
		
		/// <summary>
		/// This helper and the ones below send a named string event to one node's state machine;
		/// the nodes are resolved in initSubviews, so calling any of them earlier dereferences
		/// null.
		/// </summary>
		public virtual void handStrength_Show (  )
		{
			BaseState stateMachine = this._handStrength.StateMachine;
			Event stateEvent = new ParamEvent<string>("show");
			stateMachine.SendEvent( stateEvent );
		}
		
		public virtual void handStrength_Hide (  )
		{
			BaseState stateMachine = this._handStrength.StateMachine;
			Event stateEvent = new ParamEvent<string>("hide");
			stateMachine.SendEvent( stateEvent );
		}
		
		public virtual void handStrengthGlow_Show (  )
		{
			BaseState stateMachine = this._handStrengthGlow.StateMachine;
			Event stateEvent = new ParamEvent<string>("show");
			stateMachine.SendEvent( stateEvent );
		}
		
		public virtual void handStrengthGlow_Hide (  )
		{
			BaseState stateMachine = this._handStrengthGlow.StateMachine;
			Event stateEvent = new ParamEvent<string>("hide");
			stateMachine.SendEvent( stateEvent );
		}
		
		public virtual void levelBarGlow_Show (  )
		{
			BaseState stateMachine = this._levelGlow.StateMachine;
			Event stateEvent = new ParamEvent<string>("show");
			stateMachine.SendEvent( stateEvent );
		}
		
		public virtual void levelBarGlow_Hide (  )
		{
			BaseState stateMachine = this._levelGlow.StateMachine;
			Event stateEvent = new ParamEvent<string>("hide");
			stateMachine.SendEvent( stateEvent );
		}
		
		public virtual void levelLabel_Default (  )
		{
			BaseState stateMachine = this._levelLabel.StateMachine;
			Event stateEvent = new ParamEvent<string>("default");
			stateMachine.SendEvent( stateEvent );
		}
		
		/// <summary>
		/// "to_up" is the state whose enter action levelUpAnim returns, so any Done handler must be
		/// attached before this event is sent.
		/// </summary>
		public virtual void levelLabel_LevelUp (  )
		{
			BaseState stateMachine = this._levelLabel.StateMachine;
			Event stateEvent = new ParamEvent<string>("to_up");
			stateMachine.SendEvent( stateEvent );
		}
		
		/// <summary>
		/// Returns the enter action of the label's "to_up" state so that a caller can hook its Done
		/// event.
		/// </summary>
		public virtual AbstractAction levelUpAnim (  )
		{
			return this._levelLabel.stateEnterAction( "to_up" );
		}
		
		public virtual AbstractAction levelUpFinishAnim (  )
		{
			return this._levelLabel.stateEnterAction( "to_up_finish" );
		}
		
		/// <summary>
		/// Calls the base version first, then looks up nodes by id. The glow nodes are searched
		/// under their own progress bars and the text nodes under their labels, so the ids "glow"
		/// and "txt" resolve within those subtrees.
		/// </summary>
		public override void initSubviews ( ControlNode rootNode )
		{
			base.initSubviews( rootNode );
			this._cardsPoint = ((ContainerNode)( ((AbstractNode)( rootNode )).FindById<ContainerNode>( "card_point" ) ));
			this._orbPoint = ((ContainerNode)( ((AbstractNode)( rootNode )).FindById<ContainerNode>( "orb_point" ) ));
			this._levelProgress = ((ProgressBarNode)( ((AbstractNode)( rootNode )).FindById<ProgressBarNode>( "levelProgress" ) ));
			this._levelGlow = ((ControlNode)( ((AbstractNode)( this._levelProgress )).FindById<ControlNode>( "glow" ) ));
			this._levelLabel = ((AbstractNode)( rootNode )).FindById<ControlNode>( "levelLabel" );
			this._levelTxt = ((AbstractNode)( this._levelLabel )).FindById<BitmapTextNode>( "txtLevel" );
			this._levelUpTxt = ((AbstractNode)( this._levelLabel )).FindById<BitmapTextNode>( "txtLevelUp" );
			this._handStrengthProgress = ((ProgressBarNode)( ((AbstractNode)( rootNode )).FindById<ProgressBarNode>( "highCardProgress" ) ));
			this._handStrength = ((ControlNode)( ((AbstractNode)( rootNode )).FindById<ControlNode>( "handStrengthTxt" ) ));
			this._handStrengthTxt = ((AbstractNode)( this._handStrength )).FindById<BitmapTextNode>( "txt" );
			this._handStrengthGlow = ((ControlNode)( ((AbstractNode)( this._handStrengthProgress )).FindById<ControlNode>( "glow" ) ));
			this._joinButton = ((AbstractNode)( rootNode )).FindById<ButtonNode>( "btnJoin" );
			this._joinButton.Clicked += new Action(onAddButtonClicked);
			AbstractState handNameHiddenSignal = null;
			BaseState stateMachine = this._handStrength.StateMachine;
			// When the hand-strength label reaches its "empty" state after a hide,
			// onHandNameHidden writes the current name and shows the label again; this completes
			// the swap begun in onHandStrengthAnimStarted.
			handNameHiddenSignal = stateMachine.FindStateById( "empty" );
			handNameHiddenSignal.Entered += new Action(onHandNameHidden);
		}
		
		/// <summary>
		/// removeParticles reads orbTopPoint, so it has to run before the field is replaced; that
		/// way the particle node is detached from the old top point.
		/// </summary>
		public virtual ContainerNode set_orbTopPoint ( ContainerNode topPoint )
		{
			if ( this.orbTopPoint != null )
			{
				removeParticles();
			}
			return this.orbTopPoint = topPoint;
		}
		
		/// <summary>
		/// Three states get this view's own state names; every other state is named by the base
		/// class.
		/// </summary>
		public override string stateNameFromState ( PlayerViewState state )
		{
			string stateName = null;
			if ( state == PlayerViewState.JOIN_INVITE )
			{
				stateName = "join";
			}
			else
			{
				if ( state == PlayerViewState.REBUY )
				{
					stateName = "rebuy";
				}
				else
				{
					if ( state == PlayerViewState.WAIT )
					{
						stateName = "waiting";
					}
					else
					{
						stateName = base.stateNameFromState( state );
					}
				}
			}
			return stateName;
		}
		
		/// <summary>
		/// After the base reset, the hand-strength bar returns to 0 and the label shows the name
		/// for score 0.
		/// </summary>
		public override void resetState (  )
		{
			base.resetState();
			resetHandStrength();
		}
		
		/// <summary>
		/// Clears the model's cards and disposes the masked card view in each holder that has one;
		/// holders without a "card" child are skipped, and the holders themselves stay in place.
		/// </summary>
		public override void removeCards (  )
		{
			this._model.cards = null;
			int index = 0;
			Array<object> cardHolders = this._cardHolders;
			while ( index < cardHolders.length )
			{
				ContainerNode cardHolder = ((ContainerNode)( cardHolders[index] ));
				++index;
				GameTableMaskedCardView cardView = ((AbstractNode)( cardHolder )).FindById<GameTableMaskedCardView>( "card" );
				if ( cardView != null )
				{
					cardHolder.RemoveChild( (AbstractNode)( cardView ), ComponentRemoveMode.Dispose );
				}
			}
		}
		
		/// <summary>
		/// A null array changes nothing. Every holder gets a masked card view, created with id
		/// "card" if it is absent. A holder whose index lies past the array, or whose value is
		/// negative, shows the card back. With two holders and cards [12], holder 0 shows card 12
		/// and holder 1 shows its back; with [-1, 5], holder 0 shows its back and holder 1 shows
		/// card 5.
		/// </summary>
		public override void forceUpdateCards ( Array<int> cards )
		{
			if ( cards != null )
			{
				int index = 0;
				int count = this._cardHolders.length;
				while ( index < count )
				{
					int i = index++;
					ContainerNode cardHolder = ((ContainerNode)( this._cardHolders[i] ));
					GameTableCardView cardView = ((AbstractNode)( cardHolder )).FindById<GameTableMaskedCardView>( "card" );
					if ( cardView == null )
					{
						cardView = this._uiFactory.createAndInitialize<GameTableMaskedCardView>( typeof(GameTableMaskedCardView) );
						((GameComponent)( cardView )).Id = "card";
						cardHolder.AddChild( (AbstractNode)( cardView ) );
					}
					if ( i < cards.length && cards[i] >= 0 )
					{
						cardView.sceneCards_Static();
						cardView.setUniqueCardId( cards[i] );
					}
					else
					{
						cardView.sceneCards_Back();
					}
				}
			}
		}
		
		/// <summary>
		/// Calls are ignored while the model already holds an image URL.
		/// </summary>
		public override void updateImageUrl ( string uri )
		{
			if ( this._model.imageUrl == null )
			{
				base.updateImageUrl( uri );
			}
		}
		
		public virtual void resetHandStrength (  )
		{
			string handName = this._model.handName = GameUtils.handNameFromScore( 0 );
			EditedLine editedLine = this._handStrengthTxt.EditedLine;
			editedLine.Text = handName;
			Numeric numeric = this._handStrengthProgress.Numeric;
			numeric.Value = 0;
			handStrength_Show();
		}
		
		/// <summary>
		/// Has three paths. On a level-up, the bar animates from its current value to 1 over 1500
		/// ms, and the finish handler applies the new text and progress later. On the first info,
		/// when the model's level is 0, the text and bar are set at once. Otherwise the text is
		/// set, and the bar animates only if progress rose by more than 0.001. While _xpLvlUp is
		/// true, every visual is skipped.
		/// </summary>
		public virtual void setLevelInfo ( int level, double xpProgress )
		{
			// PFLog.LOGS is kept at no more than 150 entries by dropping the oldest entry after
			// each push.
			PFLog.LOGS.push( "[TalleNo] Set level info | current level " + Runtime.toString( this._model.level ) + "; new model " + Runtime.toString( level ) );
			if ( PFLog.LOGS.length > 150 )
			{
				PFLog.LOGS.shift();
			}
			// A model level of 0 means no earlier level is known, so the first call never counts
			// as a level-up. For example, a model level of 3 and a new level of 4 gives true.
			bool lvlUp = this._model.level > 0 && this._model.level < level;
			if ( !this._xpLvlUp )
			{
				if ( lvlUp )
				{
					this._xpStart = this._levelProgress.Numeric.Value;
					this._xpEnd = 1;
					this._xpLvlUp = true;
					this._levelProgressAnimator = new ProgressAnimator( this.get_framePulse(), 0 , new Closure( this, "onLevelValueChanged", 317414664 ) , new Closure( this, "onLevelAnimStartedWithLevelUp", 2030602766 ) , new Closure( this, "onLevelAnimFinishedWithLevelUp", 323374673 ) );
					this._levelProgressAnimator.animate( 1, 1500 );
					PFLog.LOGS.push( "[TalleNo] Level up !!!!" );
					if ( PFLog.LOGS.length > 150 )
					{
						PFLog.LOGS.shift();
					}
				}
				else
				{
					string levelText = Std.@string( level );
					EditedLine editedLine = this._levelTxt.EditedLine;
					editedLine.Text = levelText;
					if ( this._model.level == 0 )
					{
						Numeric numeric = this._levelProgress.Numeric;
						numeric.Value = (float)( xpProgress );
					}
					else
					{
						float currentProgress = this._levelProgress.Numeric.Value;
						// Only a rise counts. From 0.40, a new value of 0.6 animates 0.40 to 0.6,
						// while 0.4005 or 0.3 leaves the bar unchanged.
						if ( xpProgress - currentProgress > 0.001 )
						{
							PFLog.LOGS.push( "[TalleNo] Progress Changed !!!!" );
							if ( PFLog.LOGS.length > 150 )
							{
								PFLog.LOGS.shift();
							}
							this._xpStart = this._levelProgress.Numeric.Value;
							this._xpEnd = xpProgress;
							this._levelProgressAnimator = new ProgressAnimator( this.get_framePulse(), 0 , new Closure( this, "onLevelValueChanged", 317414664 ) , new Closure( this, "onLevelAnimStarted", 1604776779 ) , new Closure( this, "onLevelAnimFinished", 617845288 ) );
							this._levelProgressAnimator.animate( 1, 1500 );
						}
					}
				}
			}
			// The model is updated even while a level-up animation is pending, so the finish
			// handler shows the latest level and progress.
			this._model.level = level;
			this._model.levelProgress = xpProgress;
		}
		
		/// <summary>
		/// A change of more than 0.001 in either direction disposes any running animator and
		/// animates for 2200 ms; from 0.5 to 0.3 the difference is 0.2, so the bar animates down.
		/// The name is then swapped through the hide and "empty" cycle. A smaller change sets the
		/// text at once.
		/// </summary>
		public virtual void setHandInfo ( string handName, double handPower )
		{
			this._model.handName = handName;
			float currentPower = this._handStrengthProgress.Numeric.Value;
			double diff = System.Math.Abs( handPower - currentPower );
			if ( diff > 0.001 )
			{
				this._hsStart = this._handStrengthProgress.Numeric.Value;
				this._hsEnd = handPower;
				if ( this._handProgressAnimator != null )
				{
					this._handProgressAnimator.Dispose();
				}
				this._handProgressAnimator = new ReversibleProgressAnimator( this.get_framePulse(), 0 , new Closure( this, "onHandStrengthValueChanged", 595001586 ) , new Closure( this, "onHandStrengthAnimStarted", 1971960481 ) , new Closure( this, "onHandStrengthAnimFinished", 895432210 ) );
				this._handProgressAnimator.animate( 1, 2200 );
			}
			else
			{
				EditedLine editedLine = this._handStrengthTxt.EditedLine;
				editedLine.Text = handName;
			}
		}
		
		/// <summary>
		/// The animator's value is eased and used as the fraction between _xpStart and _xpEnd. For
		/// example, with a start of 0.4, an end of 1 and an eased 0.5, the bar shows 0.4 + 0.6 *
		/// 0.5 = 0.7.
		/// </summary>
		public virtual void onLevelValueChanged ( double value )
		{
			Numeric numeric = this._levelProgress.Numeric;
			numeric.Value = (float)( this._xpStart + ( this._xpEnd - this._xpStart ) * EasingHelper.defaultGameEasing( 0, 1, value ) );
		}
		
		public virtual void onLevelAnimStarted (  )
		{
			this.levelBarGlow_Show();
			this._gameTableSound.playSound( "levelBarProgress", default(Null<bool>));
		}
		
		public virtual void onLevelAnimFinished (  )
		{
			this.levelBarGlow_Hide();
		}
		
		/// <summary>
		/// Adds the to-max sound on top of the normal start, which shows the glow and plays the bar
		/// sound.
		/// </summary>
		public virtual void onLevelAnimStartedWithLevelUp (  )
		{
			this.onLevelAnimStarted();
			this._gameTableSound.playSound( "progressToMax", default(Null<bool>));
		}
		
		/// <summary>
		/// Puts the new level in the level-up text and hooks the Done events of the "to_up" and
		/// "to_up_finish" enter actions. Only then does it send "to_up", so neither completion can
		/// be missed. _gthis is the captured view.
		/// </summary>
		public virtual void onLevelAnimFinishedWithLevelUp (  )
		{
			GameTableUserView _gthis = this;
			this.levelBarGlow_Hide();
			this._gameTableSound.playSound( "maxHighlighted", default(Null<bool>));
			string levelText = Std.@string( this._model.level );
			EditedLine editedLine = this._levelUpTxt.EditedLine;
			editedLine.Text = levelText;
			AbstractAction animation = this.levelUpAnim();
			// The one-element array lets the delegate refer to itself, so it can unsubscribe and
			// run only once.
			Action[] onAnimationDone = new Action[1];
			onAnimationDone[0] = delegate(  )
			{
				animation.Done -= onAnimationDone[0];
				// Clearing the flag lets setLevelInfo animate again. The text and bar take the
				// model's values, which may have changed while the animation ran, and levelUp is
				// emitted with the new level.
				_gthis._xpLvlUp = false;
				EditedLine levelLine = _gthis._levelTxt.EditedLine;
				levelLine.Text = Std.@string( _gthis._model.level );
				Numeric levelNumeric = _gthis._levelProgress.Numeric;
				levelNumeric.Value = (float)( _gthis._model.levelProgress );
				_gthis.levelUp.emit( _gthis._model.level );
			};
			animation.Done += onAnimationDone[0];
			AbstractAction animationFinish = this.levelUpFinishAnim();
			Action[] onAnimationFinishDone = new Action[1];
			onAnimationFinishDone[0] = delegate(  )
			{
				animationFinish.Done -= onAnimationFinishDone[0];
				_gthis._gameTableSound.playSound( "levelAppears", default(Null<bool>));
			};
			animationFinish.Done += onAnimationFinishDone[0];
			this.levelLabel_LevelUp();
		}
		
		/// <summary>
		/// The glow is shown only once per animation run. If the label already shows the new name
		/// it stays visible; otherwise it is hidden, and the "empty" state handler writes and shows
		/// the new name.
		/// </summary>
		public virtual void onHandStrengthAnimStarted (  )
		{
			if ( !this._hsGlowShown )
			{
				this.handStrengthGlow_Show();
				this._hsGlowShown = true;
			}
			string currentText = null;
			currentText = this._handStrengthTxt.EditedLine.Text;
			if ( !string.Equals( currentText, this._model.handName ) )
			{
				this.handStrength_Hide();
			}
		}
		
		/// <summary>
		/// _hsGlowShown keeps each hide of the glow paired with an earlier show.
		/// </summary>
		public virtual void onHandStrengthAnimFinished (  )
		{
			if ( this._hsGlowShown )
			{
				this.handStrengthGlow_Hide();
				this._hsGlowShown = false;
			}
		}
		
		/// <summary>
		/// Uses the same eased interpolation as onLevelValueChanged, between _hsStart and _hsEnd.
		/// </summary>
		public virtual void onHandStrengthValueChanged ( double value )
		{
			Numeric numeric = this._handStrengthProgress.Numeric;
			numeric.Value = (float)( this._hsStart + ( this._hsEnd - this._hsStart ) * EasingHelper.defaultGameEasing( 0, 1, value ) );
		}
		
		public virtual void onHandNameHidden (  )
		{
			string handName = this._model.handName;
			EditedLine editedLine = this._handStrengthTxt.EditedLine;
			editedLine.Text = handName;
			this.handStrength_Show();
		}
		
		/// <summary>
		/// Plays a sound only and changes no display: a positive decreaseBy plays the pull-back
		/// sound, and zero or a negative value plays the chips-added sound.
		/// </summary>
		public override AbstractAction changeTotalChipsAction ( double decreaseBy )
		{
			GameTableUserView _gthis = this;
			FuncAction action = new FuncAction(( (Action)( delegate(  )
			{
				if ( decreaseBy > 0 )
				{
					_gthis._gameTableSound.playSound( "chipsPullBack", default(Null<bool>));
				}
				else
				{
					_gthis._gameTableSound.playSound( "chipsAdded", default(Null<bool>));
				}
			} ) ), true);
			return action;
		}
		
		/// <summary>
		/// The zero update goes through forceUpdateTotalChips, which skips the base call whenever
		/// _playerState is already REBUY; here it runs before base.set_playerState.
		/// </summary>
		public override PlayerViewState set_playerState ( PlayerViewState state )
		{
			if ( state == PlayerViewState.REBUY )
			{
				this.forceUpdateTotalChips( 0 );
			}
			return base.set_playerState( state );
		}
		
		/// <summary>
		/// While the state is REBUY, amounts are not passed on to the base display.
		/// </summary>
		public override void forceUpdateTotalChips ( double amount )
		{
			if ( this._playerState != PlayerViewState.REBUY )
			{
				base.forceUpdateTotalChips( amount );
			}
		}
		
		/// <summary>
		/// Runs four steps in order: the flying card appears face down at the cards point with a
		/// ping, moves from the dealer to the cards point over 500 ms by linear interpolation, is
		/// swapped for the masked copy in the holder, and then the copy plays its show animation.
		/// </summary>
		public override AbstractAction receiveCardsAnimation ( ContainerNode dealer, int cardIndex )
		{
			GameTableUserView _gthis = this;
			GameTableCardView cardView = this._uiFactory.createAndInitialize<GameTableCardView>( typeof(GameTableCardView) );
			((GameComponent)( cardView )).Id = "card";
			GameTableMaskedCardView maskedCardView = this._uiFactory.createAndInitialize<GameTableMaskedCardView>( typeof(GameTableMaskedCardView) );
			((GameComponent)( maskedCardView )).Id = "card";
			// cardIndex must be within _cardHolders. The flying card flies in the seat's cards point
			// and leaves it when placed, and the masked copy in the holder plays its show animation.
			ContainerNode cardHolder = ((ContainerNode)( this._cardHolders[cardIndex] ));
			FuncAction dealAction = new FuncAction(( (Action)( delegate(  )
			{
				_gthis._cardsPoint.AddChild( cardView );
				cardView.sceneCards_Back();
				_gthis._gameTableSound.playSound( "cardsAreDealedPing", default(Null<bool>));
			} ) ), true);
			MoveFromToObjectAction move = new MoveFromToObjectAction(cardView, dealer, this._cardsPoint);
			InterpolateIntervalAction<Vector2D> moveAction = move.WithInterpolateFunction( new Func<Vector2D, Vector2D, float, Vector2D>( Vector2D.Lerp ) );
			((AbstractIntervalAction)( moveAction )).DurationInMilliseconds = 500;
			FuncAction placeAction = new FuncAction(( (Action)( delegate(  )
			{
				_gthis._cardsPoint.RemoveChild( cardView, ComponentRemoveMode.Remove );
				cardHolder.AddChild( maskedCardView );
			} ) ), true);
			AbstractAction showAction = maskedCardView.showAnimation();
			return new Sequence( new AbstractAction[]{ dealAction, moveAction, placeAction, showAction } );
		}
		
		/// <summary>
		/// The user's cards get no reveal animation, so an empty action is returned.
		/// </summary>
		public override AbstractAction showCardsAnimation ( Array<int> cards )
		{
			return new EmptyAction();
		}
		
		public override AbstractAction foldCardsAnimation ( AbstractNode dealer )
		{
			return this.getFoldSoundAction();
		}
		
		/// <summary>
		/// Runs chips appear, a wait on _orbStart, the orbs (or an empty action when the balance
		/// did not grow), and then chips gone. The wait comes before the orbs step, so the emit
		/// inside showOrbsAnimation cannot release it; an emit from elsewhere, such as
		/// onParamEventOccured, must fire the signal.
		/// </summary>
		public override AbstractAction winAnimation ( double winAmount, bool totalBalanceIncreased )
		{
			GameTableUserView _gthis = this;
			FuncAction chipsAppear = new FuncAction(new GameTableUserView_winAnimation_451__Fun( winAmount, _gthis ).Delegate, true);
			FuncAction chipsGone = new FuncAction(new GameTableUserView_winAnimation_459__Fun( winAmount, _gthis ).Delegate, true);
			AbstractAction orbsAnim = null;
			if ( totalBalanceIncreased )
			{
				orbsAnim = this.showOrbsAnimation( winAmount );
			}
			else
			{
				orbsAnim = new EmptyAction();
			}
			object orbSignal = null;
			Function addOnce = new Closure( _orbStart, "addOnce", 99598402 );
			// Builds a dynamic object whose only field, addOnce, is bound to _orbStart; WaitAction
			// uses it to wait for that signal.
			orbSignal = new DynamicObject(new int[]{99598402}, new object[]{addOnce}, new int[0], new double[0]);
			WaitAction waitOrbs = new WaitAction(orbSignal);
			return new Sequence( new AbstractAction[]{ chipsAppear, waitOrbs, orbsAnim, chipsGone } );
		}
		
		/// <summary>
		/// Has the same structure as winAnimation and differs only in the chip delegates.
		/// </summary>
		public override AbstractAction simpleWinAnimation ( double winAmount, bool totalBalanceIncreased )
		{
			GameTableUserView _gthis = this;
			FuncAction chipsAppear = new FuncAction(new GameTableUserView_simpleWinAnimation_469__Fun( winAmount, _gthis ).Delegate, true);
			FuncAction chipsGone = new FuncAction(new GameTableUserView_simpleWinAnimation_477__Fun( winAmount, _gthis ).Delegate, true);
			AbstractAction orbsAnim = null;
			if ( totalBalanceIncreased )
			{
				orbsAnim = this.showOrbsAnimation( winAmount );
			}
			else
			{
				orbsAnim = new EmptyAction();
			}
			object orbSignal = null;
			Function addOnce = new Closure( _orbStart, "addOnce", 99598402 );
			orbSignal = new DynamicObject(new int[]{99598402}, new object[]{addOnce}, new int[0], new double[0]);
			WaitAction waitOrbs = new WaitAction(orbSignal);
			return new Sequence( new AbstractAction[]{ chipsAppear, waitOrbs, orbsAnim, chipsGone } );
		}
		
		public override string getAllInSoundName (  )
		{
			return "allInAction";
		}
		
		/// <summary>
		/// Stores the duration that onTimeValueChanged scales by and clears the flag for the
		/// warning sound.
		/// </summary>
		public override void startTurnProgress ( int totalTime )
		{
			base.startTurnProgress( totalTime );
			this._turnDuration = totalTime;
			this._turnEndsSoundPlayed = false;
			this._gameTableSound.playSound( "playersTurnToPlay", default(Null<bool>));
		}
		
		/// <summary>
		/// time is value multiplied by _turnDuration, and the warning plays once, the first time
		/// that product falls in (0, 2000]. For a 15000 ms turn, a value of 0.1 gives 1500, so the
		/// sound plays.
		/// </summary>
		public override void onTimeValueChanged ( double value )
		{
			base.onTimeValueChanged( value );
			double time = (double)( value ) * (double)( this._turnDuration );
			if ( time <= 2000 && time > 0 && this._turnEndsSoundPlayed == false )
			{
				this._turnEndsSoundPlayed = true;
				this._gameTableSound.playSound( "playersTurnAboutToEnd", default(Null<bool>));
			}
		}
		
		/// <summary>
		/// Also stops the warning sound in case it is still playing.
		/// </summary>
		public override void stopTurnProgress (  )
		{
			base.stopTurnProgress();
			this._gameTableSound.stopSound( "playersTurnAboutToEnd" );
		}
		
		/// <summary>
		/// Removes the subscriptions added in the constructor and in initSubviews. A new Action
		/// built from the same instance method compares equal to the one added, so -= removes it.
		/// </summary>
		public override void dispose (  )
		{
			base.dispose();
			this._joinButton.Clicked -= new Action(onAddButtonClicked);
			this._eventFilter.onParamEvent.@remove( new Closure( this, "onParamEventOccured", 262112095 ) );
			AbstractState handNameHiddenSignal = null;
			BaseState stateMachine = this._handStrength.StateMachine;
			handNameHiddenSignal = stateMachine.FindStateById( "empty" );
			handNameHiddenSignal.Entered -= new Action(onHandNameHidden);
			this._orbParticles.Dispose();
		}
		
		/// <summary>
		/// Only "orbStart" is handled, and it fires _orbStart; any other event name is ignored.
		/// </summary>
		public virtual void onParamEventOccured ( string eventName )
		{
			if ( string.Equals( eventName, "orbStart" ) )
			{
				this._orbStart.emit( );
			}
		}
		
		/// <summary>
		/// Builds one OrbView per count; a count of zero or less gives an empty array.
		/// </summary>
		public virtual Array<object> orbsCreator ( int count )
		{
			Array<object> orbs = new Array<object>();
			int index = 0;
			while ( index < count )
			{
				index++;
				orbs.push( this._uiFactory.createAndInitialize<OrbView>( typeof(OrbView) ) );
			}
			return orbs;
		}
		
		/// <summary>
		/// Starts the particles with a 1.3 time limit and emits _orbStart, then runs the stop step.
		/// After a wait of round(500.5) ms the particles move on top, and after the flight wait the
		/// finish step runs. The 1300 in the flight wait is that 1.3 limit multiplied by 1000.
		/// </summary>
		public virtual AbstractAction showOrbsAnimation ( double winAmount )
		{
			GameTableUserView _gthis = this;
			FuncAction startParticles = new FuncAction(( (Action)( delegate(  )
			{
				_gthis._orbParticles.timeLimit = 1.3;
				_gthis._orbParticles.start();
				_gthis._orbStart.emit();
			} ) ), false);
			FuncAction stopParticles = new FuncAction(( (Action)( delegate(  )
			{
				_gthis._orbParticles.stop();
			} ) ), false);
			FuncAction finishOrbs = new FuncAction(new GameTableUserView_showOrbsAnimation_556__Fun( _gthis ).Delegate, false);
			EmptyIntervalAction compressWait = new EmptyIntervalAction(Math.round( 500.5 ));
			FuncAction bringOnTop = new FuncAction(bringParticlesOnTop, false);
			double flightFraction = 0.3075;
			// The wait is round(1300 * 0.3075) - 150 = round(399.75) - 150 = 400 - 150 = 250 ms.
			// It runs after the particles move on top and before the orbs-absorbed sound.
			EmptyIntervalAction flightWait = new EmptyIntervalAction( Math.round( 1300 * flightFraction ) - 150 );
			return new Sequence( new AbstractAction[]{ startParticles, stopParticles, compressWait, bringOnTop, flightWait, finishOrbs } );
		}
		
		/// <summary>
		/// orbTopPoint must already be set, or AddChild is called on null.
		/// </summary>
		public virtual void bringParticlesOnTop (  )
		{
			// ComponentRemoveMode.Remove only detaches, so the same particle node can be re-parented
			// rather than disposed.
			this._orbPoint.RemoveChild( this._orbParticles, ComponentRemoveMode.Remove );
			this.orbTopPoint.AddChild( this._orbParticles );
		}
		
		/// <summary>
		/// Clears the emitted particles and detaches the node from orbTopPoint, where
		/// bringParticlesOnTop left it.
		/// </summary>
		public virtual void removeParticles (  )
		{
			this._orbParticles.removeParticles();
			this.orbTopPoint.RemoveChild( this._orbParticles, ComponentRemoveMode.Remove );
		}
		public ContainerNode _cardsPoint;
		
		public ProgressBarNode _levelProgress;
		
		public ControlNode _levelGlow;
		
		public ControlNode _levelLabel;
		
		public BitmapTextNode _levelTxt;
		
		public BitmapTextNode _levelUpTxt;
		
		public ProgressBarNode _handStrengthProgress;
		
		public ControlNode _handStrength;
		
		public BitmapTextNode _handStrengthTxt;
		
		public ControlNode _handStrengthGlow;
		
		public ButtonNode _joinButton;
		
		public ProgressAnimator _levelProgressAnimator;
		
		public ReversibleProgressAnimator _handProgressAnimator;
		
		/// <summary>
		/// _hsStart and _hsEnd are the endpoints of the running hand-strength animation;
		/// onHandStrengthValueChanged reads them.
		/// </summary>
		public double _hsStart;
		
		public double _hsEnd;
		
		public bool _hsGlowShown;
		
		/// <summary>
		/// _xpStart and _xpEnd are the endpoints of the running level-bar animation;
		/// onLevelValueChanged reads them.
		/// </summary>
		public double _xpStart;
		
		public double _xpEnd;
		
		/// <summary>
		/// True from the start of a level-up until the "to_up" action completes; while set,
		/// setLevelInfo updates only the model.
		/// </summary>
		public bool _xpLvlUp;
		
		public double _turnDuration;
		
		/// <summary>
		/// Set once the warning sound has played in the current turn, and cleared by
		/// startTurnProgress.
		/// </summary>
		public bool _turnEndsSoundPlayed;
		
		/// <summary>
		/// Emits the new level after the level-up animation completes.
		/// </summary>
		public SignalBase1<int> levelUp;
		
		public Function leaguePointsPositionGetter;
		
		public ContainerNode _orbPoint;
		
		/// <summary>
		/// Lives under _orbPoint until bringParticlesOnTop moves it under orbTopPoint, and
		/// removeParticles detaches it from there.
		/// </summary>
		public ParticleEffectNode _orbParticles;
		
		public ParamEventFilter _eventFilter;
		
		/// <summary>
		/// Fired by the "orbStart" param event and by showOrbsAnimation; the win animations wait on
		/// it.
		/// </summary>
		public SignalBase0 _orbStart;
		
		/// <summary>
		/// Assigned through set_orbTopPoint; bringParticlesOnTop and removeParticles need it to be
		/// non-null.
		/// </summary>
		public ContainerNode orbTopPoint;
	}
}
