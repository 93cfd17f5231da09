/*
 * Drives one header item in a room list. It finds child nodes in its scene and turns a
 * RoomHeaderModel into lock and separator states by sending named events to the header node's
 * state machine. It also places itself vertically from the model's table count. unlockRoom plays
 * the unlock transition, and animation events arriving through a parameter event filter on the
 * header node become room unlock sounds. As a scroll item it exposes itself as its only view, with
 * a size captured once from its bounding rectangle.
 */
using haxe.root;

namespace lorvinor.presenters
{
	public class RoomHeaderPresenter : sydenor.common.ui.UIControl, Evtero.MVC.IScrollItem, System.IDisposable
	{
		static RoomHeaderPresenter()
		{
			// Builds the static __meta__ object once per type; it holds the scene asset path for
			// this item.
			object __temp_meta39 = ((haxe.lang.DynamicObject) (new haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"SelectTable/sceneRoomHeaderItem@.object", 0})}, new int[]{}, new double[]{})) );
			RoomHeaderPresenter.__meta__ = ((haxe.lang.DynamicObject) (new haxe.lang.DynamicObject(new int[]{5541879}, new object[]{__temp_meta39}, new int[]{}, new double[]{})) );
		}
		
		
		public System.Collections.Generic.List<Evtero.Components.GameComponent> _views;
		
		public Evtero.Size _itemSize;
		
		public static object __meta__;
		
		public Evtero.Scene.V3.ControlNode _roomHeaderItem;
		
		public Evtero.Scene.V3.ControlNode _roomListOffset;
		
		public Evtero.Scene.V3.BitmapTextNode _unlockTxt;
		
		public momo.system.ParamEventFilter _eventFilter;
		
		public lorvinor.sound.SoundController _soundController;

		/// <summary>
		/// Model last passed to setData; null until then.
		/// </summary>
		public lorvinor.models.RoomHeaderModel data;

		/// <summary>
		/// The event filter routes parameter events from the header node to onAnimEvent. It can
		/// only be attached once initializeComponents has set _roomHeaderItem.
		/// </summary>
		public RoomHeaderPresenter(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager)
		{
			this._soundController = soundController;
			this._eventFilter = new momo.system.ParamEventFilter();
			hxautofac.signals.SignalBase1<object> this1 = this._eventFilter.onParamEvent;
			this1.@add(new haxe.lang.Closure(this, "onAnimEvent", 1334769450));
			((Evtero.Scene.V3.ContainerNode) (this._roomHeaderItem) ).EventFilters.Add(((Evtero.Events.IEventFilter) (this._eventFilter) ));
			this.prepareProperties();
		}
		
		public Evtero.Size ItemSize
		{
			get
			{
				return this._get_ItemSize();
			}
			
		}
		
		
		public System.Collections.Generic.IReadOnlyList<Evtero.Components.GameComponent> Views
		{
			get
			{
				return this._get_Views();
			}
			
		}
		
		
		public override void initializeComponents()
		{
			this._roomHeaderItem = this._sceneObject.FindById<Evtero.Scene.V3.ControlNode>("roomHeaderItem");
			// Both lookups search under the header node, so that node must be found first.
			this._roomListOffset = ((Evtero.Scene.V3.AbstractNode) (this._roomHeaderItem) ).FindById<Evtero.Scene.V3.ControlNode>("roomListOffset");
			this._unlockTxt = ((Evtero.Scene.V3.AbstractNode) (this._roomHeaderItem) ).FindById<Evtero.Scene.V3.BitmapTextNode>("unlockTxt");
			base.initializeComponents();
		}
		
		public virtual void roomHeaderItem_LockOff()
		{
			// Each roomHeaderItem_ method sends one fixed event name to the header node's state
			// machine and does nothing else.
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("lock_off")) ));
		}
		
		
		public virtual void roomHeaderItem_LockPits()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("lock_pits")) ));
		}
		
		
		public virtual void roomHeaderItem_LockGrounds()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("lock_grounds")) ));
		}
		
		
		public virtual void roomHeaderItem_LockRoyal()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("lock_royal")) ));
		}
		
		
		public virtual void roomHeaderItem_UnlockPts()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("unlock_pts")) ));
		}
		
		
		public virtual void roomHeaderItem_UnlockGrounds()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("unlock_grounds")) ));
		}
		
		
		public virtual void roomHeaderItem_UnlockRoyal()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("unlock_royal")) ));
		}
		
		
		public virtual void roomHeaderItem_SeparatorPits()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("separator_pits")) ));
		}
		
		
		public virtual void roomHeaderItem_SeparatorGrounds()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("separator_grounds")) ));
		}
		
		
		public virtual void roomHeaderItem_SeparatorRoyal()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("separator_royal")) ));
		}
		
		
		public virtual void roomHeaderItem_SeparatorComingSoon()
		{
			this._roomHeaderItem.StateMachine.SendEvent(((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("separator_coming_soon")) ));
		}
		
		
		public virtual void setData(lorvinor.models.RoomHeaderModel model)
		{
			Evtero.Vector2D wrap_pos = default(Evtero.Vector2D);
			this.data = model;
			if (this.get_data().isLocked)
			{
				// Index 0, 1 and 2 select the pits, grounds and royal lock states. Any other index
				// sends no lock event, though the unlock text is still set.
				double _g = model.index;
				double _g1 = _g;
				if (_g1 == 0.0)
				{
					this.roomHeaderItem_LockPits();
				}
				 else if (_g1 == 1.0)
				{
					this.roomHeaderItem_LockGrounds();
				}
				 else if (_g1 == 2.0)
				{
					this.roomHeaderItem_LockRoyal();
				}
				
				
				// A null league name gives "REACH  LEAGUE TO UNLOCK" with an empty gap. Otherwise
				// the name is upper-cased, so "gold" gives "REACH GOLD LEAGUE TO UNLOCK".
				string message = ("REACH " + ((string.Equals(this.get_data().leagueNameToUnlock, ((string) (null) )) ) ? (string.Empty) : (this.get_data().leagueNameToUnlock.ToUpperInvariant()) ) + " LEAGUE TO UNLOCK");
				this._unlockTxt.EditedLine.Text = message;
			}
			 else
			{
				this.roomHeaderItem_LockOff();
			}
			
			// Coming soon overrides the index-based separator, and an index outside 0 to 2 sends
			// no separator event.
			if (this.get_data().isCommingSoon)
			{
				this.roomHeaderItem_SeparatorComingSoon();
			}
			 else
			{
				double _g2 = this.get_data().index;
				double _g3 = _g2;
				if (_g3 == 0.0)
				{
					this.roomHeaderItem_SeparatorPits();
				}
				 else if (_g3 == 1.0)
				{
					this.roomHeaderItem_SeparatorGrounds();
				}
				 else if (_g3 == 2.0)
				{
					this.roomHeaderItem_SeparatorRoyal();
				}
				
			}
			
			// The header sits below the model's tables: with tablesCount 3 and a table height of
			// 120, y becomes 360 and x is kept.
			int yOffset = Math.round(this.get_data().tablesCount * RoomsListView.tableHeight);
			
			Evtero.Vector2D wrap_pos1 = ((Evtero.Vector2D) (this._sceneObject.TransformModel.Position) );
			wrap_pos = new Evtero.Vector2D(wrap_pos1.X, wrap_pos1.Y);
			wrap_pos.Y = yOffset;
			this._sceneObject.TransformModel.Position = wrap_pos;
		}
		
		public virtual Evtero.Actions.AbstractAction unlockRoom()
		{
			RoomHeaderPresenter _gthis = this;
			RoomHeaderPresenter _g = this;
			// Sends the matching unlock_ event at once and returns an action built for the
			// matching separator unlock event. Any other index gets an action that only logs the
			// missing header.
			double _g1 = _g.get_data().index;
			double _g2 = _g1;
			if (_g2 == 0.0)
			{
				_g.roomHeaderItem_UnlockPts();
				return lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(_g._roomHeaderItem, "separator_pts_unlock");
			}
			 else if (_g2 == 1.0)
			{
				_g.roomHeaderItem_UnlockGrounds();
				return lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(_g._roomHeaderItem, "separator_grounds_unlock");
			}
			 else if (_g2 == 2.0)
			{
				_g.roomHeaderItem_UnlockRoyal();
				return lorvinor.utils.ControlNodeExtensions.sendStateMachineEventAction(_g._roomHeaderItem, "separator_royal_unlock");
			}
			
			return new Evtero.Actions.FuncAction(new System.Action(new RoomHeaderPresenter_unlockRoom_170__Fun(_gthis).Delegate), true);
		}
		
		public virtual void onAnimEvent(string eventName)
		{
			// Only these two animation event names produce sounds; all others are ignored.
			if (string.Equals(eventName, "roomUnlockTextBurn"))
			{
				this._soundController.getRoomUnlockSounds().playSound("roomUnlockTextBurn");
			}
			 else if (string.Equals(eventName, "roomNameTextFade"))
			{
				this._soundController.getRoomUnlockSounds().playSound("roomNameTextFade");
			}
			
		}
		
		public virtual void prepareProperties()
		{
			// Views holds only this presenter. ItemSize is read once here from the scene's
			// bounding rectangle, so later size changes are not reflected.
			System.Collections.Generic.List<Evtero.Components.GameComponent> _g = null;
			_g = new System.Collections.Generic.List<Evtero.Components.GameComponent>();
			this._views = _g;
			this._views.Add(((Evtero.Components.GameComponent) (this) ));
			Evtero.Rectangle boundingRect = this._sceneObject.BoundingRect;
			this._itemSize = boundingRect.Size;
		}
		
		protected override void Dispose(bool disposing)
		{
			// The handler is removed only on the first Dispose, while base.Dispose runs on every
			// call.
			if ( ! this.IsDisposed)
			{
				hxautofac.signals.SignalBase1<object> this1 = this._eventFilter.onParamEvent;
				this1.@remove(new haxe.lang.Closure(this, "onAnimEvent", 1334769450));
			}
			
			base.Dispose(disposing);
		}
		
		
		private System.Collections.Generic.List<Evtero.Components.GameComponent> _get_Views()
		{
			return this._views;
		}
		
		
		private Evtero.Size _get_ItemSize()
		{
			return this._itemSize;
		}
		
		
		public virtual lorvinor.models.RoomHeaderModel get_data()
		{
			return this.data;
		}
		
		public virtual int getListOffset()
		{
			// The offset is the height of the roomListOffset child's bounding rectangle, not its
			// position.
			return ((Evtero.Scene.V3.AbstractNode) (this._roomListOffset) ).BoundingRect.Height;
		}
	}
}
