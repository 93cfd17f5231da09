/*
 * Drives one scrollable table cell in a room list. It fills the cell's title, buy-in, blinds and
 * background from a RoomTableModel, and picks the cell's look by sending named events to the state
 * machines of nodes found in initializeComponents. A locked table shows either a level lock or a
 * league lock, chosen by whether the user's level is below minLevel. Touch input opens and closes
 * that lock overlay, and animation events coming back through onAnimEvent end each step, so open
 * and close alternate instead of overlapping. setData must run before any touch arrives, because
 * startAnimation reads get_data().
 */
using System.Collections.Generic;
using System.Linq;
using Evtero.Scene.V3;
using Evtero.Fsm;
using wrappers;
using Evtero.Scene.V3.Widgets;
using Evtero.Events;
using momo.system;
using haxe.lang;
using Evtero.Actions;
using momo.ext.actions;
using lorvinor.sound;
using sm.shared;
using lorvinor.data.providers;
using lorvinor.utils;
using System;
using lorvinor.models;
using Evtero.Components;
using Evtero;
using hxautofac.signals;
using lorvinor.presenters;
using sydenor.common.ui;
using Evtero.Content;
using Evtero.MVC;
using Evtero.Utils;

namespace lorvinor.presenters {
	public class RoomTablePresenter : UIControl, IScrollItem, IDisposable {
		public static object __meta__ = new DynamicObject( new int[]{ 5541879 }, new object[]{ new DynamicObject( new int[]{ 68505250 }, new object[]{ new Array< object >( new object[]{ "SelectTable/sceneTableItem@.object", 0 } ) }, new int[0], new double[0] ) }, new int[0], new double[0] );

		/// <summary>
		/// Snapshot of the scene root's children, filled once by prepareProperties and exposed
		/// read-only through Views.
		/// </summary>
		public List< GameComponent > _views;
		public Size _itemSize;
		public RoomTableModel data;
		public UserDataProvider _userDataProvider;
		public TableCellBackground _tableBackground;
		public SoundController _soundController;
		public ParamEventFilter _eventFilter;
		/// <summary>
		/// True from the moment a lock open or close animation starts until onAnimEvent receives
		/// "opened" or "closed"; while set, startAnimation does nothing.
		/// </summary>
		public bool _animationInProgress;
		/// <summary>
		/// Latest pointer state; it is read when an animation ends, to decide whether to play the
		/// opposite one.
		/// </summary>
		public bool _hovered;
		public ButtonNode _tableItem;
		public ContainerNode _bgLeague;
		public BitmapTextNode _title0;
		public BitmapTextNode _title1;
		public BitmapTextNode _txtBuyIn;
		public BitmapTextNode _txtBlind;
		public ControlNode _reflection;
		public ControlNode _lockLeague;
		public ControlNode _lockLevel;
		public BitmapTextNode _reflectiontitle0;
		public BitmapTextNode _reflectiontitle1;
		public BitmapTextNode _reflectiontxtBuyIn;
		public BitmapTextNode _reflectiontxtBlind;
		public BitmapTextNode _txtLeague;
		public BitmapTextNode _txtLevelStart;
		public BitmapTextNode _txtLevel;

		/// <summary>
		/// _bgLeague is dereferenced here, so it must already be resolved when this body runs; the
		/// only assignment shown is in initializeComponents.
		/// </summary>
		public RoomTablePresenter( ContainerNode rootSceneObject, IHierarchicContentManager contentManager, UserDataProvider userDataProvider, SoundController soundController, UIFactory uiFactory ) : base( rootSceneObject, contentManager ) {
			_hovered = false;
			_animationInProgress = false;
			_userDataProvider = userDataProvider;
			_tableBackground = uiFactory.createAndInitialize<TableCellBackground>( typeof( TableCellBackground ) );
			_bgLeague.AddChild( _tableBackground );
			GenericSounds sound = soundController.getGenericSound( "LOBBY" );
			sound.initButtonsSound( this );
			_soundController = soundController;
			_eventFilter = new ParamEventFilter();
			// Routes parameter events raised on the table item's animations to onAnimEvent, which
			// is where the in-progress flag gets cleared.
			_eventFilter.onParamEvent.@add( new Closure( this, "onAnimEvent", 1334769450 ) );
			_tableItem.EventFilters.Add( _eventFilter );
			_tableItem.TouchEvent += onTouchEvent;
			prepareProperties();
		}

		public Size ItemSize {
			get { return _get_ItemSize(); }
		}

		public IReadOnlyList<GameComponent> Views {
			get { return _get_Views(); }
		}

		/// <summary>
		/// Coming-soon tables only switch state and skip all text and the background. Otherwise the
		/// title is split at spaces: "High Roller Club" puts "High" in title0 and "Roller Club" in
		/// title1. Each text is written to both the main node and its reflection copy.
		/// </summary>
		public virtual void setData( RoomTableModel model ) {
			data = model;
			if ( get_data().isCommingSoon ) {
				tableItem_UpComingSoon();
			} else {
				Array< object > parts = StringExt.split( get_data().title, " " );
				string title0 = Runtime.toString( parts[ 0 ] );
				_reflectiontitle0.EditedLine.Text = title0;
				_title0.EditedLine.Text = title0;
				if ( parts.length > 1 ) {
					// Removes the first element equal to the first word, which is index 0 itself,
					// so the remaining words keep their order.
					parts.@remove( Runtime.toString( parts[ 0 ] ) );
					string title1 = parts.join( " " );
					_reflectiontitle1.EditedLine.Text = title1;
					_title1.EditedLine.Text = title1;
				} else {
					_reflectiontitle1.EditedLine.Text = "";
					_title1.EditedLine.Text = "";
				}
				string buyIn = String.Concat( "Min Buy-in ", TextUtils.amountToShortString( get_data().minBuyIn, default( Null< bool > ), default( Null< bool > ) ) );
				_reflectiontxtBuyIn.EditedLine.Text = buyIn;
				_txtBuyIn.EditedLine.Text = buyIn;
				// Builds "small/big" from the two short amount strings, for example a small blind
				// of 50 and a big blind of 100 give "50/100" before any shortening.
				string blind = String.Concat( String.Concat( TextUtils.amountToShortString( get_data().smallBlind, default( Null< bool > ), default( Null< bool > ) ), "/" ), TextUtils.amountToShortString( get_data().bigBlind, default( Null< bool > ), default( Null< bool > ) ) );
				_reflectiontxtBlind.EditedLine.Text = blind;
				_txtBlind.EditedLine.Text = blind;
				if ( get_data().isLocked ) {
					// Same comparison as in startOpenAnimation and startCloseAnimation, so the
					// lock node animated later is the one set up here: level too low gives the
					// level lock with "LEVEL n", otherwise the league lock with the uppercased
					// league name, or an empty string when the name is null.
					if ( _userDataProvider.userLevel < get_data().minLevel ) {
						tableItem_UpLevel();
						string level = String.Concat( "LEVEL ", global::haxe.lang.Runtime.toString( get_data().minLevel ) );
						_txtLevelStart.EditedLine.Text = level;
						_txtLevel.EditedLine.Text = level;
					} else {
						tableItem_UpLocked();
						string league;
						if ( object.ReferenceEquals( get_data().unlockLeagueName, null ) ) {
							league = "";
						} else {
							league = get_data().unlockLeagueName.ToUpperInvariant();
						}
						_txtLeague.EditedLine.Text = league;
					}
					// Both locks are reset and both flags cleared, so an animation left half-done
					// from earlier data cannot block or misdirect the next touch.
					lockLeague_LockDefault();
					lockLevel_LockDefault();
					_animationInProgress = false;
					_hovered = false;
				} else {
					if ( get_data().isDefault ) {
						reflection_ReflectionShow();
					} else {
						reflection_ReflectionHide();
					}
					tableItem_UpDefault();
				}
				_tableBackground.updateView( get_data().image );
			}
		}

		/// <summary>
		/// Users still below minLevel get an EmptyAction, so nothing plays. Otherwise both locks
		/// get "lock_unlock" while the table item is sent "up_unlock", and the Parallel finishes
		/// once that state has been exited.
		/// </summary>
		public virtual AbstractAction getUnlockTableActionFinished() {
			if ( _userDataProvider.userLevel < get_data().minLevel ) {
				return new EmptyAction();
			}
			AbstractAction[] actions = new AbstractAction[] {
				new FuncAction( () => {
					lockLeague_LockUnlock();
					lockLevel_LockUnlock();
				}, true ),
				ControlNodeExtensions.sendStateMachineEventActionAndWaiteStateExited( _tableItem, "up_unlock" )
			};
			return new Parallel( actions );
		}

		/// <summary>
		/// "opened" and "closed" end the running animation. If the pointer state changed meanwhile,
		/// the opposite animation starts at once, so the lock ends up matching the final hover
		/// state even after fast press and release.
		/// </summary>
		public virtual void onAnimEvent( string eventName ) {
			if ( string.Equals( eventName, "newTableLightUp" ) ) {
				_soundController.getRoomUnlockSounds().playSound( "newTableLightUp" );
			} else if ( string.Equals( eventName, "largeShinePass" ) ) {
				_soundController.getRoomUnlockSounds().playSound( "largeShinePass" );
			} else if ( string.Equals( eventName, "opened" ) ) {
				_animationInProgress = false;
				if ( !_hovered ) {
					startCloseAnimation();
				}
			} else if ( string.Equals( eventName, "closed" ) ) {
				_animationInProgress = false;
				if ( _hovered ) {
					startOpenAnimation();
				}
			}
		}

		public virtual void onTableItemEvent( ContainerNode con, Event @event ) {
			var hoverEvent = @event as HoverEvent;
			if ( hoverEvent != null ) {
				_hovered = hoverEvent.Hover;
				startAnimation();
			}
		}

		/// <summary>
		/// TouchEvent means pressed and counts as hovered; UpEvent and CancelTouchEvent both count
		/// as released. Each one then goes through startAnimation.
		/// </summary>
		public virtual void onTouchEvent( AbstractTouchEvent @event ) {
			var touchEvent = @event as TouchEvent;
			if ( touchEvent != null ) {
				_hovered = true;
				startAnimation();
			}
			var upEvent = @event as UpEvent;
			if ( upEvent != null ) {
				_hovered = false;
				startAnimation();
			}
			var cancelEvent = @event as CancelTouchEvent;
			if ( cancelEvent != null ) {
				_hovered = false;
				startAnimation();
			}
		}

		/// <summary>
		/// Unlocked tables never animate a lock. While an animation runs, the new _hovered value is
		/// only stored, and onAnimEvent acts on it when the current step ends.
		/// </summary>
		public virtual void startAnimation() {
			if ( _animationInProgress || !get_data().isLocked ) {
				return;
			}
			if ( _hovered ) {
				startOpenAnimation();
			} else {
				startCloseAnimation();
			}
		}

		public virtual void startOpenAnimation() {
			_animationInProgress = true;
			if ( _userDataProvider.userLevel < get_data().minLevel ) {
				lockLevel_LockOpen();
			} else {
				lockLeague_LockOpen();
			}
		}

		public virtual void startCloseAnimation() {
			_animationInProgress = true;
			if ( _userDataProvider.userLevel < get_data().minLevel ) {
				lockLevel_LockClose();
			} else {
				lockLeague_LockClose();
			}
		}

		/// <summary>
		/// The IsDisposed check keeps the unsubscribing from running a second time when Dispose is
		/// called again.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( !base.IsDisposed ) {
				_eventFilter.onParamEvent.@remove( new Closure( this, "onAnimEvent", 1334769450 ) );
				_tableItem.EventOccured -= onTableItemEvent;
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Item size comes from the bounding rectangle of the first child of the scene root; with
		/// no children, indexing the empty list throws ArgumentOutOfRangeException.
		/// </summary>
		public virtual void prepareProperties() {
			_views = new List< GameComponent >();
			foreach ( AbstractNode component in _sceneObject.Children.ToList() ) {
				_views.Add( component );
			}
			Rectangle r;
			r = default( Rectangle );
			AbstractNode item = null;
			List< AbstractNode > children = _sceneObject.Children.ToList();
			item = children[ 0 ];
			r = item.BoundingRect;
			_itemSize = r.Size;
		}

		private List< GameComponent > _get_Views() {
			return this._views;
		}

		private Size _get_ItemSize() {
			return this._itemSize;
		}

		public virtual RoomTableModel get_data() {
			return this.data;
		}

		/// <summary>
		/// The reflection texts use the same ids as the main texts, so each lookup is scoped to its
		/// parent node (_tableItem, _reflection, _lockLeague or _lockLevel) to find the right one.
		/// The base call comes after all fields are assigned.
		/// </summary>
		public override void initializeComponents() {
			_tableItem = ( ( AbstractNode ) _sceneObject ).FindById< ButtonNode >( "tableItem" );
			_bgLeague = ( ( AbstractNode ) _tableItem ).FindById< ContainerNode >( "bgLeague" );
			_title0 = ( ( AbstractNode ) _tableItem ).FindById< BitmapTextNode >( "title0" );
			_title1 = ( ( AbstractNode ) _tableItem ).FindById< BitmapTextNode >( "title1" );
			_txtBuyIn = ( ( AbstractNode ) _tableItem ).FindById< BitmapTextNode >( "txtBuyIn" );
			_txtBlind = ( ( AbstractNode ) _tableItem ).FindById< BitmapTextNode >( "txtBlind" );
			_reflection = ( ( AbstractNode ) _tableItem ).FindById< ControlNode >( "reflection" );
			_lockLeague = ( ( AbstractNode ) _tableItem ).FindById< ControlNode >( "lockLeague" );
			_lockLevel = ( ( AbstractNode ) _tableItem ).FindById< ControlNode >( "lockLevel" );
			_reflectiontitle0 = ( ( AbstractNode ) _reflection ).FindById< BitmapTextNode >( "title0" );
			_reflectiontitle1 = ( ( AbstractNode ) _reflection ).FindById< BitmapTextNode >( "title1" );
			_reflectiontxtBuyIn = ( ( AbstractNode ) _reflection ).FindById< BitmapTextNode >( "txtBuyIn" );
			_reflectiontxtBlind = ( ( AbstractNode ) _reflection ).FindById< BitmapTextNode >( "txtBlind" );
			_txtLeague = ( ( AbstractNode ) _lockLeague ).FindById< BitmapTextNode >( "txtLeague" );
			_txtLevelStart = ( ( AbstractNode ) _lockLevel ).FindById< BitmapTextNode >( "txtLevelStart" );
			_txtLevel = ( ( AbstractNode ) _lockLevel ).FindById< BitmapTextNode >( "txtLevel" );
			base.initializeComponents();
		}

		/// <summary>
		/// Each helper below sends one named event to one node's state machine; the names must
		/// match the states defined on that node.
		/// </summary>
		public virtual void tableItem_UpDefault() {
			_tableItem.StateMachine.SendEvent( new ParamEvent< string >( "up_default" ) );
		}

		public virtual void tableItem_UpLocked() {
			_tableItem.StateMachine.SendEvent( new ParamEvent< string >( "up_locked" ) );
		}

		public virtual void tableItem_UpLevel() {
			_tableItem.StateMachine.SendEvent( new ParamEvent< string >( "up_level" ) );
		}

		public virtual void tableItem_UpComingSoon() {
			_tableItem.StateMachine.SendEvent( new ParamEvent< string >( "up_coming_soon" ) );
		}

		public virtual void reflection_ReflectionHide() {
			_reflection.StateMachine.SendEvent( new ParamEvent< string >( " reflection_hide" ) );
		}

		public virtual void reflection_ReflectionShow() {
			_reflection.StateMachine.SendEvent( new ParamEvent< string >( " reflection_show" ) );
		}

		public virtual void lockLeague_LockDefault() {
			_lockLeague.StateMachine.SendEvent( new ParamEvent< string >( "lock_default" ) );
		}

		public virtual void lockLeague_LockOpen() {
			_lockLeague.StateMachine.SendEvent( new ParamEvent< string >( "lock_open" ) );
		}

		public virtual void lockLeague_LockClose() {
			_lockLeague.StateMachine.SendEvent( new ParamEvent< string >( "lock_close" ) );
		}

		public virtual void lockLeague_LockUnlock() {
			_lockLeague.StateMachine.SendEvent( new ParamEvent< string >( "lock_unlock" ) );
		}

		public virtual void lockLevel_LockDefault() {
			_lockLevel.StateMachine.SendEvent( new ParamEvent< string >( "lock_default" ) );
		}

		public virtual void lockLevel_LockOpen() {
			_lockLevel.StateMachine.SendEvent( new ParamEvent< string >( "lock_open" ) );
		}

		public virtual void lockLevel_LockClose() {
			_lockLevel.StateMachine.SendEvent( new ParamEvent< string >( "lock_close" ) );
		}

		public virtual void lockLevel_LockUnlock() {
			_lockLevel.StateMachine.SendEvent( new ParamEvent< string >( "lock_unlock" ) );
		}
	}
}
