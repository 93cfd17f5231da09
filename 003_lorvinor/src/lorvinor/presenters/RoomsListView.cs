/*
 * Shows a vertically scrolling list of rooms and their tables as two stacked tables. The
 * foreground table holds header and table rows and takes touches. The disabled background table
 * holds only headers, each row tall enough to span its room, and copies the foreground offset on
 * every scroll. setData must follow initialization: it loads the model, sizes the rows, places the
 * list at a target table, and computes the snap offsets that the scroll behaviour and arrow
 * buttons step between. Row sizes come from static fields that initTable fills by measuring
 * presenters, so all instances share the last measured values. showRoomUnlockAnimation chains
 * scrolls and presenter unlock actions into one sequence and emits roomUnclockCompleted at its
 * end.
 */
using System;
using System.Collections.Generic;
using Evtero;
using momo.widgets;
using Evtero.MVC;
using Index = Evtero.MVC.Index;
using sm.shared;
using momo.ext.actions;
using lorvinor.utils;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Scene;
using Evtero.Components;
using Evtero.Actions;
using Evtero.Actions.Interval;
using momo.ext;
using momo.signals;
using momo.system;
using lorvinor.models;
using lorvinor.sound;
using haxe.lang;

namespace lorvinor.presenters
{
	public class RoomsListView : ContainerNode
	{
		/// <summary>
		/// The arrow buttons and their show/hide callbacks start null, and every arrow method
		/// checks them before use. The activator runs on the game's frame pulse and drives the
		/// room-unlock sequence.
		/// </summary>
		public RoomsListView(Game game, UIFactory uiFactory, Size scrollSize, SoundController soundController) : base(game, 0)
		{
			this.tableSelected = momo.signals._Signal1.Signal1_Impl_._new<object>();
			this.roomUnclockCompleted = momo.signals._Signal0.Signal0_Impl_._new();
			this._btnArrowDownHide = null;
			this._btnArrowDownShow = null;
			this._btnArrowDown = null;
			this._btnArrowUpHide = null;
			this._btnArrowUpShow = null;
			this._btnArrowUp = null;
			this._uiFactory = uiFactory;
			this._scrollSize = scrollSize;
			this._soundController = soundController;
			this._activator = new ActionActivator(game.FramePulse);
		}
		
		/// <summary>
		/// Both tables must exist before listeners attach to _table. The background is added first,
		/// so it sits below the foreground table in child order.
		/// </summary>
		protected override void OnInitialize()
		{
			base.OnInitialize();
			this.initTable();
			this.initBackgroundTable();
			this.initMouseEventListeners();
			base.AddChild(this._backgroundTable);
			base.AddChild(this._table);
		}
		
		public virtual void initTable()
		{
			RoomItemsBinding defaultDataBinding = new RoomItemsBinding(this._uiFactory);
			this._table = new TableNodeWithItemAccess(this.Game, defaultDataBinding);
			this._table.set_sizeMode(SizeMode.Fixed);
			this._table.TouchableArea = new Rectangle(this._scrollSize);
			this._table.BoundingRect = new Rectangle(this._scrollSize);
			// These presenters are created only to read their sizes and list offset. They are kept
			// alive until Dispose releases them.
			this._tempTablePresenter = this._uiFactory.createAndInitialize<RoomTablePresenter>(typeof(RoomTablePresenter));
			this._tempHeaderPresenter = this._uiFactory.createAndInitialize<RoomHeaderPresenter>(typeof(RoomHeaderPresenter));
			int tableWidth = 0;
			tableWidth = this._tempTablePresenter.ItemSize.Width;
			this._table.set_defaultColumnWidth(tableWidth);
			int tableHeight = 0;
			tableHeight = this._tempTablePresenter.ItemSize.Height;
			this._table.set_defaultRowHeight(tableHeight);
			// The sizes are stored in static fields, so every RoomsListView reads the values
			// measured by the most recently initialized instance.
			RoomsListView.headerHeight = this._tempHeaderPresenter.ItemSize.Height;
			RoomsListView.tableHeight = this._tempTablePresenter.ItemSize.Height;
			RoomsListView.listOffset = this._tempHeaderPresenter.getListOffset();
			// A touch-up on a cell goes to onItemClicked, and every scroll goes to onTableScroll,
			// which keeps the background table aligned.
			this._table.indexTouchUp.add(new Closure(this, "onItemClicked", 991497973));
			this._table.Scroll += this.onTableScroll;
		}
		
		public virtual void initMouseEventListeners()
		{
			this._mouseOverEventFilter = new MouseOverEventFilter();
			// The filter reports hover state as a bool, which toggles the arrow buttons directly.
			this._mouseOverEventFilter.onMouseOver.add(new Closure(this, "changeArrowButtonsVisibility", 869420282));
			this._table.EventFilters.Add(this._mouseOverEventFilter);
		}
		
		/// <summary>
		/// Shows each arrow only when there is a snap offset to move to in its direction. With
		/// hover lost, or before setData has produced offsets, both arrows are hidden without
		/// calling their hide callbacks.
		/// </summary>
		public virtual void changeArrowButtonsVisibility(bool visible)
		{
			if (visible && this._roomOffsets != null)
			{
				bool arrowUp = this._btnArrowUp != null;
				bool showArrowUp = false;
				if (arrowUp)
				{
					float yFirstRoot = 0.0f;
					yFirstRoot = this._table.ContentOffset.Y;
					// Offsets are stored negated, so with stops [-620, -520, -470] the up arrow
					// shows while Y > 470, meaning a smaller offset is still reachable.
					showArrowUp = (double) yFirstRoot > -this._roomOffsets[this._roomOffsets.length - 1];
				}
				bool showUp = arrowUp && showArrowUp;
				if (showUp)
				{
					this._btnArrowUp.Visible = true;
					if (this._btnArrowUpShow != null)
					{
						this._btnArrowUpShow.__hx_invoke0_o();
					}
				}
				else if (this._btnArrowUp != null)
				{
					this._btnArrowUp.Visible = false;
					if (this._btnArrowUpHide != null)
					{
						this._btnArrowUpHide.__hx_invoke0_o();
					}
				}
				bool arrowDown = this._btnArrowDown != null;
				bool showArrowDown = false;
				if (arrowDown)
				{
					float yFirst = 0.0f;
					yFirst = this._table.ContentOffset.Y;
					// Using the same stops, the down arrow shows while Y <= 520, meaning the view
					// has moved past the first stop.
					showArrowDown = (double) yFirst <= -this._roomOffsets[1];
				}
				bool showDown = arrowDown && showArrowDown;
				if (showDown)
				{
					this._btnArrowDown.Visible = true;
					if (this._btnArrowDownShow != null)
					{
						this._btnArrowDownShow.__hx_invoke0_o();
					}
				}
				else if (this._btnArrowDown != null)
				{
					this._btnArrowDown.Visible = false;
					if (this._btnArrowDownHide != null)
					{
						this._btnArrowDownHide.__hx_invoke0_o();
					}
				}
			}
			else
			{
				if (this._btnArrowUp != null)
				{
					this._btnArrowUp.Visible = false;
				}
				if (this._btnArrowDown != null)
				{
					this._btnArrowDown.Visible = false;
				}
			}
		}
		
		/// <summary>
		/// Runs on every scroll. It only invokes the show/hide callbacks and never sets Visible.
		/// For the down arrow, both of its callbacks must be present before show is chosen.
		/// </summary>
		public virtual void showArrowButtons()
		{
			if (this._roomOffsets != null)
			{
				bool arrowUp = this._btnArrowUpShow != null;
				bool showArrowUp = false;
				if (arrowUp)
				{
					float yFirstRoot = 0.0f;
					yFirstRoot = this._table.ContentOffset.Y;
					showArrowUp = (double) yFirstRoot > -this._roomOffsets[this._roomOffsets.length - 1];
				}
				bool showUp = arrowUp && showArrowUp;
				if (showUp)
				{
					this._btnArrowUpShow.__hx_invoke0_o();
				}
				else if (this._btnArrowUpHide != null)
				{
					this._btnArrowUpHide.__hx_invoke0_o();
				}
				bool arrowDown = this._btnArrowDownShow != null;
				bool arrowDownHide = false;
				bool showArrowDown = false;
				if (arrowDown)
				{
					arrowDownHide = this._btnArrowDownHide != null;
					if (arrowDownHide)
					{
						float yFirst = 0.0f;
						yFirst = this._table.ContentOffset.Y;
						showArrowDown = (double) yFirst <= -this._roomOffsets[1];
					}
				}
				bool showDown = arrowDown && arrowDownHide && showArrowDown;
				if (showDown)
				{
					this._btnArrowDownShow.__hx_invoke0_o();
				}
				else if (this._btnArrowDownHide != null)
				{
					this._btnArrowDownHide.__hx_invoke0_o();
				}
			}
		}
		
		public virtual void onUpArrowClicked()
		{
			Array<double> positions = this._roomOffsets;
			float yFirst = 0.0f;
			yFirst = this._table.ContentOffset.Y;
			// This needs an exact match. If Y sits between stops, indexOf gives -1 and the click
			// does nothing.
			int i = positions.indexOf(-yFirst, default(Null<int>));
			if (i >= 0 && i < positions.length - 1)
			{
				// Moves to the next stop, which is a smaller content offset. With stops [-620,
				// -520, -470] and Y = 520, i = 1 scrolls to 470.
				this.scrollTo(-positions[i + 1]);
			}
		}
		
		public virtual void onDownArrowClicked()
		{
			Array<double> positions = this._roomOffsets;
			float yFirst = 0.0f;
			yFirst = this._table.ContentOffset.Y;
			int i = positions.indexOf(-yFirst, default(Null<int>));
			if (i > 0)
			{
				// With the same stops, Y = 520 scrolls back to 620. At the first stop (i = 0)
				// nothing happens.
				this.scrollTo(-positions[i - 1]);
			}
		}
		
		/// <summary>
		/// yOffset is a content offset, not a stored stop. Any running scroll animation is disposed
		/// first so two animators never write ContentOffset together. Progress runs from 0 to 1
		/// with a duration of 400.
		/// </summary>
		public virtual void scrollTo(double yOffset)
		{
			this._startOffset = this._table.ContentOffset;
			float x = 0.0f;
			x = this._table.ContentOffset.X;
			this._targetOffset = new Vector2D(x, (float) yOffset);
			if (this._scrollAnimator != null)
			{
				this._scrollAnimator.Dispose();
			}

			this._scrollAnimator = new ReversibleProgressAnimator(this._table.FramePulse,
				0.0,
				new Closure(this, "scrollAnimProgressChanged", 2060900777),
				new Closure(this, "onScrollAnimStarted", 970497028),
				new Closure(this, "onScrollAnimFinished", 907381583));
			this._scrollAnimator.animate(1.0, 400.0);
		}
		
		/// <summary>
		/// Cancels the scroll behaviour's own motion and blocks table events until
		/// onScrollAnimFinished, so user drags cannot fight the animation.
		/// </summary>
		public virtual void onScrollAnimStarted()
		{
			this._table.ScrollBehaviour.Cancel();
			this._table.BlockEvents = true;
		}
		
		public virtual void scrollAnimProgressChanged(double progress)
		{
			// Eases between the offsets captured in scrollTo. Progress 0 gives _startOffset and
			// progress 1 gives _targetOffset.
			Vector2D offset = PFMathHelper.sinusoidalInterpolation(this._startOffset, this._targetOffset, progress);
			this._table.ContentOffset = offset;
		}
		
		public virtual void onScrollAnimFinished()
		{
			this._table.BlockEvents = false;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this._tempTablePresenter.Dispose();
				this._tempHeaderPresenter.Dispose();
				// Removal passes fresh Closures with the same target, name and hash that were used
				// when the listeners were added.
				this._table.indexTouchUp.@remove(new Closure(this, "onItemClicked", 991497973));
				TableNodeWithItemAccess table = this._table;
				table.Scroll -= this.onTableScroll;
				this._mouseOverEventFilter.onMouseOver.@remove(new Closure(this, "changeArrowButtonsVisibility", 869420282));
				this._table.EventFilters.Remove(this._mouseOverEventFilter);
				// Both tables are removed in Dispose mode, so their presenters go with them.
				base.RemoveChild(this._table, ComponentRemoveMode.Dispose);
				base.RemoveChild(this._backgroundTable, ComponentRemoveMode.Dispose);
				if (this._btnArrowUp != null)
				{
					ButtonNode btnArrowUp = this._btnArrowUp;
					btnArrowUp.Clicked -= this.onUpArrowClicked;
				}
				if (this._btnArrowDown != null)
				{
					ButtonNode btnArrowDown = this._btnArrowDown;
					btnArrowDown.Clicked -= this.onDownArrowClicked;
				}
			}
			base.Dispose(disposing);
		}
		
		public virtual void initBackgroundTable()
		{
			// Uses RoomHeaderBinding and no TouchableArea. It is disabled so it never takes input
			// meant for the foreground table.
			this._backgroundTable = new TableNodeWithItemAccess(this.Game, new RoomHeaderBinding(this._uiFactory));
			this._backgroundTable.set_sizeMode(SizeMode.Fixed);
			this._backgroundTable.Disabled = true;
			this._backgroundTable.BoundingRect = new Rectangle(this._scrollSize);
		}
		
		public virtual void setData(Array roomsData, Null<double> targetTableId)
		{
			this._roomsData = roomsData;
			this._table.set_dataModel(new RoomsListModel(this._roomsData));
			// Row heights must be set before calcOffset, because calcOffset reads
			// ContentSize.Height.
			this.updateRowHeight();
			double offset = this.calcOffset(roomsData, targetTableId);
			Vector2D contentOffset = new Vector2D(0.0f, (float) offset);
			this._table.ContentOffset = contentOffset;
			// The stops are computed after ContentOffset is set and are then shared by the scroll
			// behaviour and the arrow handlers.
			this._roomOffsets = this.calculateTablePositions(roomsData);
			this._table.ScrollBehaviour = new RoomListScrollBehaviour(this._table.FramePulse, this._roomOffsets);
			// The background gets only the header models and starts at the same offset as the
			// foreground, so the two tables line up.
			this._backgroundTable.set_dataModel(new RoomsListModel(this.createBackgroundItems(roomsData)));
			this.updateBackgroundRowHeight();
			Vector2D backgroundOffset = new Vector2D(0.0f, (float) offset);
			this._backgroundTable.ContentOffset = backgroundOffset;
		}
		
		/// <summary>
		/// A roomId of -1 selects the last room in the data. Otherwise the room is looked up by id,
		/// and the table to animate is the last table row seen before that room's header.
		/// </summary>
		public virtual void showRoomUnlockAnimation(double roomId, int userLevel)
		{
			if (roomId == -1.0)
			{
				// Reverses a copy, so the stored data keeps its order. The data must end with a
				// header preceded by a table, or these casts throw.
				Array<object> roms = (Array<object>) Runtime.callField(this._roomsData, "copy", 1103412149, null);
				roms.reverse();
				this._unlockedRoom = (((RoomHeaderModel) ((object) roms[0])));
				this._unlockedTable = (((RoomTableModel) ((object) roms[1])));
				roomId = this._unlockedRoom.id;
			}
			else
			{
				int i = 0;
				Array rooms = this._roomsData;
				while (Runtime.compare(i, ((int) Runtime.getField_f(rooms, "length", 520590566, true))) < 0)
				{
					object item = rooms[i];
					i++;
					if (item is RoomHeaderModel)
					{
						RoomHeaderModel header = null;
						header = (((RoomHeaderModel) item));
						if (header.id == roomId)
						{
							this._unlockedRoom = header;
							break;
						}
					}
					else if (item is RoomTableModel)
					{
						this._unlockedTable = (((RoomTableModel) item));
					}
				}
			}
			// If no header matched, no animation runs and roomUnclockCompleted fires at once.
			if (this._unlockedRoom != null)
			{
				List<AbstractAction> actions = new List<AbstractAction>();
				double startTargetPosition = this.calculateRoomPosition(this._roomsData, roomId, true);
				float yFirst = 0.0f;
				yFirst = this._table.ContentOffset.Y;
				if (startTargetPosition != yFirst)
				{
					// The one-shot scroll is followed by a WaitAction. It subscribes through a
					// dynamic object that exposes only the signal's addOnce, so the sequence
					// resumes when EndScrollCallback emits.
					SignalBase0 endScrollSignal = momo.signals._Signal0.Signal0_Impl_._new();
					Game game = this.Game;
					float yFirst1 = 0.0f;
					yFirst1 = this._table.ContentOffset.Y;
					ReversibleProgressAnimator startScrollAnimator = new ReversibleProgressAnimator(game.FramePulse, ((double) yFirst1), new Closure(this, "onOffsetChange", 961834274), null, new EndScrollCallback(endScrollSignal));
					actions.Add(new FuncAction((new Action((() => {
						startScrollAnimator.animate(startTargetPosition, 1250.0);
					}))), true));
					object back = null;
					Function addOnce = new Closure(endScrollSignal, "addOnce", 99598402);
					back = new DynamicObject(new int[]{99598402}, new object[]{addOnce}, new int[0], new double[0]);
					actions.Add(new WaitAction(back));
				}
				// LazyAction builds each step when the sequence reaches it. Presenters are
				// therefore looked up after the preceding scroll has brought their rows into view.
				actions.Add(new LazyAction(new UnlockRoomHeaderStep(this)));
				actions.Add(new LazyAction(new ScrollToUnlockedRoomStep(this)));
				actions.Add(new LazyAction(new UnlockTableStep(this)));
				actions.Add(new EmptyIntervalAction(1000));
				// The final step unlocks the room, relocks each of its tables by level, rebuilds
				// the model, and emits completion. For example, userLevel 5 and minLevel 6 leaves
				// the table locked.
				actions.Add(new FuncAction((new Action((() => {
					this._unlockedRoom.isLocked = false;
					int i1 = 0;
					Array<object> tables = this._unlockedRoom.tables;
					while (i1 < tables.length)
					{
						RoomTableModel item = ((RoomTableModel) tables[i1]);
						i1++;
						item.isLocked = userLevel < item.minLevel;
					}
					this._table.set_dataModel(new RoomsListModel(this._roomsData));
					this.updateRowHeight();
					this.roomUnclockCompleted.emit();
				}))), true));
				this._activator.Action = new Sequence(actions.ToArray());
				this._activator.Start();
			}
			else
			{
				this.roomUnclockCompleted.emit();
			}
		}
		
		/// <summary>
		/// Animator progress callback. It sets only Y and resets X to 0.
		/// </summary>
		public virtual void onOffsetChange(double offset)
		{
			Vector2D contentOffset = new Vector2D(0.0f, (float) offset);
			this._table.ContentOffset = contentOffset;
		}
		
		/// <summary>
		/// Returns the content offset that shows targetTableId, or the bottom of the list when no
		/// id is given. For example, content height 1000, scroll height 400 and listOffset 20 give
		/// a start of 620. Walking the reversed rows with table 100 and header 50, the last table
		/// returns 620, the next table after its header returns 470, and so on.
		/// </summary>
		public virtual double calcOffset(Array roomsData, Null<double> targetTableId)
		{
			int offset = 0;
			int yFirst = 0;
			yFirst = this._table.ContentSize.Height;
			int yFirst1 = this._scrollSize.Height;
			offset = yFirst - yFirst1 + RoomsListView.listOffset;
			if (!targetTableId.hasValue)
			{
				return (double) offset;
			}
			int currentOffset = offset;
			bool firstRoomHasHeader = true;
			// concat with an empty array yields a new array, so reversing it leaves the caller's
			// data untouched.
			Array<object> roomData = (Array<object>) Runtime.callField(roomsData, "concat", 1204816148, new Array<object>(new object[]{((Array) new Array<object>())}));
			roomData.reverse();
			int i = 0;
			while (Runtime.compare(i, ((int) Runtime.getField_f(roomData, "length", 520590566, true))) < 0)
			{
				object item = roomData[i];
				i++;
				if (item is RoomHeaderModel && !firstRoomHasHeader)
				{
					currentOffset -= RoomsListView.headerHeight;
				}
				else if (item is RoomTableModel)
				{
					RoomTableModel room = null;
					object candidate = item;
					room = ((RoomTableModel) ((candidate as RoomTableModel)));
					if (Runtime.eq(room.id, targetTableId.toDynamic()))
					{
						return (double) currentOffset;
					}
					// Once the running offset reaches 0 it stops decreasing, so every later table
					// returns that clamped value.
					if (currentOffset <= 0)
					{
						continue;
					}
					currentOffset -= RoomsListView.tableHeight;
					firstRoomHasHeader = false;
				}
			}
			return (double) offset;
		}
		
		/// <summary>
		/// Builds the snap stops as negated content offsets from the bottom upward. Using the
		/// calcOffset example, the stops are -620, -520, then -470 after a header.
		/// </summary>
		public virtual Array<double> calculateTablePositions(Array roomsData)
		{
			Array<double> positions = new Array<double>();
			double position = 0.0;
			int yFirst = 0;
			int yFirst1 = 0;
			yFirst1 = this._table.ContentSize.Height;
			yFirst = (this._scrollSize.Height - yFirst1) - RoomsListView.listOffset;
			position = (double) yFirst;
			bool firstRoomHasHeader = true;
			Array<object> roomData = (Array<object>) Runtime.callField(roomsData, "concat", 1204816148, new Array<object>(new object[]{((Array) new Array<object>())}));
			roomData.reverse();
			int i = 0;
			while (Runtime.compare(i, ((int) Runtime.getField_f(roomData, "length", 520590566, true))) < 0)
			{
				object item = roomData[i];
				i++;
				// Stops adding positions once a stop would sit a full table height past the top.
				if (position >= RoomsListView.tableHeight)
				{
					break;
				}
				if (item is RoomHeaderModel && !firstRoomHasHeader)
				{
					position += RoomsListView.headerHeight;
				}
				else if (item is RoomTableModel)
				{
					positions.push(position);
					position += RoomsListView.tableHeight;
					firstRoomHasHeader = false;
				}
			}
			return positions;
		}
		
		/// <summary>
		/// Returns the content offset for a room header by walking the reversed rows from the same
		/// base as the snap stops.
		/// </summary>
		public virtual double calculateRoomPosition(Array roomsData, double roomId, bool start)
		{
			double position = 0.0;
			int yFirst = 0;
			int yFirst1 = 0;
			yFirst1 = this._table.ContentSize.Height;
			yFirst = (this._scrollSize.Height - yFirst1) - RoomsListView.listOffset;
			position = (double) yFirst;
			bool firstRoomWithHeader = true;
			Array<object> roomData = (Array<object>) Runtime.callField(roomsData, "concat", 1204816148, new Array<object>(new object[]{((Array) new Array<object>())}));
			roomData.reverse();
			double freePos = 0.0;
			int i = 0;
			while (Runtime.compare(i, ((int) Runtime.getField_f(roomData, "length", 520590566, true))) < 0)
			{
				object item = roomData[i];
				i++;
				if (item is RoomHeaderModel)
				{
					if (!firstRoomWithHeader)
					{
						position += RoomsListView.headerHeight;
					}
					if (((RoomHeaderModel) item).id == roomId)
					{
						// Using the stops example, the header after the first table returns 620
						// with start set, which is that preceding table's position. Without start
						// it returns 470, the position after the header.
						return -(start && !firstRoomWithHeader ? freePos : position);
					}
				}
				else if (item is RoomTableModel)
				{
					freePos = position;
					position += RoomsListView.tableHeight;
					firstRoomWithHeader = false;
				}
			}
			// An unknown room id returns 0.
			return 0.0;
		}
		
		public virtual void onTableScroll(Vector2D position)
		{
			Vector2D contentOffset = new Vector2D(position.X, position.Y);
			this._backgroundTable.ContentOffset = contentOffset;
			this.showArrowButtons();
		}
		
		/// <summary>
		/// Keeps only header models, in their original order, one per background row.
		/// </summary>
		public virtual Array createBackgroundItems(Array roomsData)
		{
			Array backgroundItems = new Array<object>();
			int i = 0;
			while (Runtime.compare(i, ((int) Runtime.getField_f(roomsData, "length", 520590566, true))) < 0)
			{
				object item = roomsData[i];
				i++;
				if (item is RoomHeaderModel)
				{
					Runtime.callField(backgroundItems, "push", 1247875546, new Array<object>(new object[]{item}));
				}
			}
			return backgroundItems;
		}
		
		/// <summary>
		/// Rows holding neither model type keep the table's default row height.
		/// </summary>
		public virtual void updateRowHeight()
		{
			int rowsCount = 0;
			AbstractTableModel dataModel = this._table.get_dataModel();
			rowsCount = dataModel.RowsCount;
			int rowIndex = 0;
			while (rowIndex < rowsCount)
			{
				int currentRow = rowIndex++;
				object item = null;
				AbstractModel model = this._table.get_dataModel();
				Index index = new Index(currentRow, 0);
				item = model.Data(index);
				if (item is RoomTableModel)
				{
					this._table.setRowHeight(currentRow, RoomsListView.tableHeight);
				}
				else if (item is RoomHeaderModel)
				{
					this._table.setRowHeight(currentRow, RoomsListView.headerHeight);
				}
			}
		}
		
		public virtual void updateBackgroundRowHeight()
		{
			int rowsCount = 0;
			AbstractTableModel dataModel = this._backgroundTable.get_dataModel();
			rowsCount = dataModel.RowsCount;
			int rowIndex = 0;
			while (rowIndex < rowsCount)
			{
				int currentRow = rowIndex++;
				RoomHeaderModel item = null;
				AbstractModel model = this._backgroundTable.get_dataModel();
				Index index = new Index(currentRow, 0);
				item = ((RoomHeaderModel) model.Data(index));
				// Each background header spans its whole room. For example, header 50 with 3
				// tables of 100 gives a row of 350. Every row must hold a RoomHeaderModel, which
				// createBackgroundItems ensures.
				int rowHeight = (int) System.Math.Round((double) RoomsListView.headerHeight + (double) item.tablesCount * RoomsListView.tableHeight);
				this._backgroundTable.setRowHeight(currentRow, rowHeight);
			}
		}
		
		/// <summary>
		/// Header rows cast to null here, so only unlocked table rows emit tableSelected.
		/// </summary>
		public virtual void onItemClicked(Index lineIndex)
		{
			object item = null;
			AbstractTableModel dataModel = this._table.get_dataModel();
			item = dataModel.Data(lineIndex);
			RoomTableModel room = null;
			object candidate = item;
			room = ((RoomTableModel) ((candidate as RoomTableModel)));
			if (room != null && !room.isLocked)
			{
				this.tableSelected.emit(room);
			}
		}
		
		public UIFactory _uiFactory;
		
		public Size _scrollSize;
		
		public SoundController _soundController;
		
		public TableNodeWithItemAccess _table;
		
		public TableNodeWithItemAccess _backgroundTable;
		
		public Array _roomsData;
		
		public RoomHeaderModel _unlockedRoom;
		
		public RoomTableModel _unlockedTable;
		
		public ActionActivator _activator;
		
		public ButtonNode _btnArrowUp;
		
		public Function _btnArrowUpShow;
		
		public Function _btnArrowUpHide;
		
		public ButtonNode _btnArrowDown;
		
		public Function _btnArrowDownShow;
		
		public Function _btnArrowDownHide;
		
		public MouseOverEventFilter _mouseOverEventFilter;
		
		public ReversibleProgressAnimator _scrollAnimator;
		
		public Vector2D _startOffset;
		
		public Vector2D _targetOffset;
		
		public Array<double> _roomOffsets;
		
		public RoomTablePresenter _tempTablePresenter;
		
		public RoomHeaderPresenter _tempHeaderPresenter;
		
		public SignalBase0 roomUnclockCompleted;
		
		public SignalBase1<object> tableSelected;
		
		public static int tableHeight;
		
		public static int headerHeight;
		
		public static int listOffset;
		
		/// <summary>
		/// Animator end callback. It emits once and then disposes the signal, so the waiting action
		/// is released exactly once.
		/// </summary>
		private class EndScrollCallback : Function
		{
			public EndScrollCallback(SignalBase0 endScrollSignal) : base(0, 0)
			{
				this._endScrollSignal = endScrollSignal;
			}
			
			public override object __hx_invoke0_o()
			{
				this._endScrollSignal.emit();
				this._endScrollSignal.dispose();
				return null;
			}
			
			private readonly SignalBase0 _endScrollSignal;
		}
		
		/// <summary>
		/// Same as EndScrollCallback, but it also stops the scrolling sound started in
		/// ScrollToUnlockedRoomStep.
		/// </summary>
		private class EndRoomScrollCallback : Function
		{
			public EndRoomScrollCallback(SignalBase0 endScrollSignal, RoomsListView view) : base(0, 0)
			{
				this._endScrollSignal = endScrollSignal;
				this._view = view;
			}
			
			public override object __hx_invoke0_o()
			{
				this._endScrollSignal.emit();
				this._endScrollSignal.dispose();
				this._view._soundController.getRoomUnlockSounds().stopSound("scrollingTableView");
				return null;
			}
			
			private readonly SignalBase0 _endScrollSignal;
			
			private readonly RoomsListView _view;
		}
		
		/// <summary>
		/// Returns the unlock action of the background header presenter whose data is
		/// _unlockedRoom, matched by reference. If that row has no presenter, it returns an empty
		/// action and the sequence simply moves on.
		/// </summary>
		private class UnlockRoomHeaderStep : Function
		{
			public UnlockRoomHeaderStep(RoomsListView view) : base(0, 0)
			{
				this._view = view;
			}
			
			public override object __hx_invoke0_o()
			{
				int rowIndex = 0;
				int rowsCount = this._view._backgroundTable.get_dataModel().RowsCount;
				while (rowIndex < rowsCount)
				{
					int currentRow = rowIndex++;
					IScrollItem presenter = this._view._backgroundTable.getItemAtIndex(new Index(currentRow, 0));
					if (presenter != null)
					{
						RoomHeaderPresenter headerPresenter = null;
						headerPresenter = ((RoomHeaderPresenter) presenter);
						if ((object) headerPresenter.get_data() == this._view._unlockedRoom)
						{
							return headerPresenter.unlockRoom();
						}
					}
				}
				return new EmptyAction();
			}
			
			private readonly RoomsListView _view;
		}
		
		private class ScrollToUnlockedRoomStep : Function
		{
			public ScrollToUnlockedRoomStep(RoomsListView view) : base(0, 0)
			{
				this._view = view;
			}
			
			public override object __hx_invoke0_o()
			{
				// Passing false targets the position just past the unlocked room's header rather
				// than the preceding table.
				double targetCawPos = this._view.calculateRoomPosition(this._view._roomsData, this._view._unlockedRoom.id, false);
				float yFirst = 0.0f;
				yFirst = this._view._table.ContentOffset.Y;
				if (targetCawPos != yFirst)
				{
					SignalBase0 endScrollSignal = momo.signals._Signal0.Signal0_Impl_._new();
					Game game = this._view.Game;
					float yFirst1 = 0.0f;
					yFirst1 = this._view._table.ContentOffset.Y;
					ReversibleProgressAnimator cawAnimator = new ReversibleProgressAnimator(game.FramePulse, ((double) yFirst1), new Closure(this._view, "onOffsetChange", 961834274), null, new EndRoomScrollCallback(endScrollSignal, this._view));
					// The scroll runs with a duration of 1500 and a looping scroll sound, and the
					// returned WaitAction holds the sequence until EndRoomScrollCallback fires.
					cawAnimator.animate(targetCawPos, 1500.0);
					this._view._soundController.getRoomUnlockSounds().playSound("scrollingTableView");
					object back = null;
					Function addOnce = new Closure(endScrollSignal, "addOnce", 99598402);
					back = new DynamicObject(new int[]{99598402}, new object[]{addOnce}, new int[0], new double[0]);
					return new WaitAction(back);
				}
				return new EmptyAction();
			}
			
			private readonly RoomsListView _view;
		}
		
		private class UnlockTableStep : Function
		{
			public UnlockTableStep(RoomsListView view) : base(0, 0)
			{
				this._view = view;
			}
			
			/// <summary>
			/// Searches the foreground rows for the presenter showing _unlockedTable, matched by
			/// reference, and returns its unlock action. If none is found, it returns an empty
			/// action.
			/// </summary>
			public override object __hx_invoke0_o()
			{
				int rowIndex = 0;
				int rowsCount = this._view._table.get_dataModel().RowsCount;
				while (rowIndex < rowsCount)
				{
					int currentRow = rowIndex++;
					IScrollItem item = this._view._table.getItemAtIndex(new Index(currentRow, 0));
					if (item != null && item is RoomTablePresenter)
					{
						RoomTablePresenter presenter = null;
						presenter = ((RoomTablePresenter) item);
						if ((object) presenter.get_data() == this._view._unlockedTable)
						{
							return presenter.getUnlockTableActionFinished();
						}
					}
				}
				return new EmptyAction();
			}
			
			private readonly RoomsListView _view;
		}
	}
}
