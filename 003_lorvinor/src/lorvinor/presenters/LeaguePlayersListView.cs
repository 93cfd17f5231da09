/*
 * Shows the league rows in a scrollable StickyTableNode and turns row touches into signals.
 * OnInitialize builds the table with a LeagueTableBinding, fixes its size to the given scroll
 * size, and measures a spare player view and a spare separator view for column width and row
 * heights. setData installs a LeagueTableModel, sets each row's height by its model type, then
 * pins the current player's row as a sticky item. Programmatic scrolling computes a clamped offset
 * and animates the table's ContentOffset toward it, blocking table events while the animation
 * runs. Optional up and down arrow buttons are shown or hidden according to mouse-over, scrolling
 * and the current offset. Dispose removes the subscriptions made during initialization.
 */
using System;
using System.Collections.Generic;
using haxe.lang;
using Evtero;
using Evtero.Components;
using Evtero.Events;
using momo.signals;
using momo.system;
using Evtero.MVC;
using Index = Evtero.MVC.Index;
using Evtero.Scene;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor;
using lorvinor.models;
using lorvinor.utils;
using sydenor.common.ui.controls;
using momo.widgets;
using sm.shared;
using momo.ext;
using momo;
using sydenor.common.ui.modelview;

namespace lorvinor.presenters
{
	public class LeaguePlayersListView : ContainerNode
	{
		/// <summary>
		/// The image cache created here is shared with every row view through the binding and is
		/// disposed with this list. The arrow buttons and their callbacks start null; this class
		/// never assigns them, and every use checks for null.
		/// </summary>
		public LeaguePlayersListView(Game game, UIFactory uiFactory, Size scrollSize) : base(((Game) (game) ), 0)
		{
			this.playerSelected = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
			this.stickedItemClicked = global::momo.signals._Signal1.Signal1_Impl_._new<Index>();
			this._btnArrowDownHide = null;
			this._btnArrowDownShow = null;
			this._btnArrowDown = null;
			this._btnArrowUpHide = null;
			this._btnArrowUpShow = null;
			this._btnArrowUp = null;
			this._uiFactory = uiFactory;
			this._scrollSize = scrollSize;
			this._listCache = ((IWebImageCache) (new WebImageCache(default(global::haxe.lang.Null<int>))) );
		}
		
		
		public UIFactory _uiFactory;
		
		public Size _scrollSize;
		
		public StickyTableNode _table;
		
		/// <summary>
		/// Measured from the spare views in OnInitialize and read by updateRowHeight and
		/// setupStickyItems.
		/// </summary>
		public int _playerItemHeight;
		
		public int _separatorItemHeight;
		
		/// <summary>
		/// At most one animator is kept; scrollToOffset disposes the previous one before creating
		/// the next.
		/// </summary>
		public ReversibleProgressAnimator _scrollAnimator;
		
		/// <summary>
		/// Endpoints of the current scroll animation, eased between by scrollAnimProgressChanged.
		/// </summary>
		public Vector2D _startOffset;
		
		public Vector2D _targetOffset;
		
		public IWebImageCache _listCache;
		
		public ButtonNode _btnArrowUp;
		
		/// <summary>
		/// A null show callback keeps its arrow hidden in changeArrowButtonsVisibility, even when
		/// the list can scroll that way.
		/// </summary>
		public Function _btnArrowUpShow;
		
		public Function _btnArrowUpHide;
		
		public ButtonNode _btnArrowDown;
		
		public Function _btnArrowDownShow;
		
		public Function _btnArrowDownHide;
		
		public MouseOverEventFilter _mouseOverEventFilter;
		
		public SignalBase1<Index> stickedItemClicked;
		
		/// <summary>
		/// Emits the id of a touched player row that is not pinned.
		/// </summary>
		public SignalBase1<double> playerSelected;
		
		/// <summary>
		/// Created only to measure item sizes; this class never adds them to the table, and Dispose
		/// disposes them.
		/// </summary>
		public LeaguePlayerView _tempPlayer;
		
		public LeagueSeparatorView _tempSeparator;
		
		protected override void OnInitialize()
		{
			base.OnInitialize();
			LeagueTableBinding binding = new LeagueTableBinding(this._uiFactory, this._listCache);
			this._table = new StickyTableNode(base.Game, binding);
			// The table scrolls through a RestrictedScrollBehavior driven by its own FramePulse,
			// with damping 8.
			RestrictedScrollBehavior b = new RestrictedScrollBehavior(((ControlNode) (this._table) ).FramePulse, ((bool) (false) ), ((bool) (true) ));
			b.Damping = ((float) (8) );
			this._table.ScrollBehaviour = ((ScrollBehavior) (b) );
			this._table.set_sizeMode(((SizeMode) (global::Evtero.Scene.SizeMode.Fixed) ));
			// The touch area and the bounding rectangle are both the scroll size placed at the
			// origin.
			Rectangle scrollRect = new global::Evtero.Rectangle(((Size) (this._scrollSize) ));
			((WidgetNode) (this._table) ).TouchableArea = ((Rectangle) (scrollRect) );
			Rectangle boundingRect = new global::Evtero.Rectangle(((Size) (this._scrollSize) ));
			((AbstractNode) (this._table) ).BoundingRect = ((Rectangle) (boundingRect) );
			this._tempPlayer = ((LeaguePlayerView) (this._uiFactory.createAndInitialize<LeaguePlayerView>( typeof(LeaguePlayerView) )) );
			((LeaguePlayerView) (this._tempPlayer) ).setupWebImage(((IWebImageCache) (this._listCache) ));
			this._tempSeparator = ((LeagueSeparatorView) (this._uiFactory.createAndInitialize<LeagueSeparatorView>( typeof(LeagueSeparatorView) )) );
			int itemWidth = default(int);
			// Every column is as wide as the player item, and every row defaults to the player
			// item's height; updateRowHeight later overrides separator rows.
			itemWidth = ((Size) (this._tempPlayer.ItemSize) ).Width;
			this._table.set_defaultColumnWidth(((int) (itemWidth) ));
			int itemHeight = default(int);
			itemHeight = ((Size) (this._tempPlayer.ItemSize) ).Height;
			this._table.set_defaultRowHeight(((int) (itemHeight) ));
			SignalBase1<Index> touchSignal = this._table.indexTouchUp;
			// Uses the same subscription pattern as the other signals: the first handler goes into
			// _singleSlot, and a second one moves both into _slots.
			Function itemClickedHandler = new global::haxe.lang.Closure(this, "onItemClicked", 991497973);
			if (touchSignal._slots == null)
			{
				if (touchSignal._singleSlot == null)
				{
					touchSignal._singleSlot = new SignalSlot<object>(((object) (itemClickedHandler) ), false);
				}
				else
				{
					touchSignal._slots = new Array<object>(new object[]{touchSignal._singleSlot});
					touchSignal._singleSlot = null;
				}
			}
			if (touchSignal._slots != null)
			{
				touchSignal._slots.push(new SignalSlot<object>(((object) (itemClickedHandler) ), false));
			}
			this._playerItemHeight = ((Size) (this._tempPlayer.ItemSize) ).Height;
			this._separatorItemHeight = ((Size) (this._tempSeparator.ItemSize) ).Height;
			// Any scroll of the table re-evaluates the arrow buttons.
			this._table.Scroll += new System.Action<Vector2D>(onTableScroll);
			this.AddChild(((AbstractNode) (this._table) ));
			// Runs last because it adds its filter to _table, which exists only from this point.
			this.initMouseEventListeners();
		}
		
		
		/// <summary>
		/// The filter's onMouseOver value goes straight to changeArrowButtonsVisibility. True shows
		/// arrows where scrolling is possible, and false hides both.
		/// </summary>
		public virtual void initMouseEventListeners()
		{
			this._mouseOverEventFilter = new MouseOverEventFilter();
			SignalBase1<bool> mouseOverSignal = this._mouseOverEventFilter.onMouseOver;
			Function visibilityHandler = new global::haxe.lang.Closure(this, "changeArrowButtonsVisibility", 869420282);
			if (mouseOverSignal._slots == null)
			{
				if (mouseOverSignal._singleSlot == null)
				{
					mouseOverSignal._singleSlot = new SignalSlot<object>(((object) (visibilityHandler) ), false);
				}
				else
				{
					mouseOverSignal._slots = new Array<object>(new object[]{mouseOverSignal._singleSlot});
					mouseOverSignal._singleSlot = null;
				}
			}
			if (mouseOverSignal._slots != null)
			{
				mouseOverSignal._slots.push(new SignalSlot<object>(((object) (visibilityHandler) ), false));
			}
			List<IEventFilter> this1 = ((ContainerNode) (this._table) ).EventFilters;
			((List<IEventFilter>) (this1) ).Add(((MouseOverEventFilter) (this._mouseOverEventFilter) ));
		}
		
		
		/// <summary>
		/// Undoes OnInitialize and initMouseEventListeners: the spare views and the cache are
		/// disposed, handlers are detached, and the table is removed with
		/// ComponentRemoveMode.Dispose. base.Dispose runs whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (((bool) (disposing) ))
			{
				((GameComponent) (this._tempPlayer) ).Dispose();
				this._tempPlayer = null;
				((GameComponent) (this._tempSeparator) ).Dispose();
				this._tempSeparator = null;
				this._listCache.dispose();
				this._listCache = null;
				momo.signals.SignalBase1<Index> this1 = ((momo.signals.SignalBase1<Index>) (((StickyTableNode) (this._table) ).indexTouchUp) );
				this1.@remove(new global::haxe.lang.Closure(this, "onItemClicked", 991497973));
				this._table.Scroll -= new System.Action<Vector2D>(onTableScroll);
				this.RemoveChild(((AbstractNode) (this._table) ), ((ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Dispose) ));
				// Arrow handlers are detached only from buttons that are set.
				if (!(Runtime.eq((this._btnArrowUp), (null))))
				{
					ButtonNode __hx_this1 = ((ButtonNode) (this._btnArrowUp) );
					((AbstractButtonNode) (__hx_this1) ).Clicked -= new System.Action(onUpArrowClicked);
					ButtonNode __hx_this2 = ((ButtonNode) (this._btnArrowUp) );
					((WidgetNode) (__hx_this2) ).EventOccured -= new System.Action<Evtero.Scene.V3.ContainerNode, Evtero.Events.Event>(arrowButtonEventListener);
				}
				if (!(Runtime.eq((this._btnArrowDown), (null))))
				{
					ButtonNode __hx_this3 = ((ButtonNode) (this._btnArrowDown) );
					((AbstractButtonNode) (__hx_this3) ).Clicked -= new System.Action(onDownArrowClicked);
					ButtonNode __hx_this4 = ((ButtonNode) (this._btnArrowDown) );
					((WidgetNode) (__hx_this4) ).EventOccured -= new System.Action<Evtero.Scene.V3.ContainerNode, Evtero.Events.Event>(arrowButtonEventListener);
				}
				momo.signals.SignalBase1<bool> this2 = ((momo.signals.SignalBase1<bool>) (this._mouseOverEventFilter.onMouseOver) );
				this2.@remove(new global::haxe.lang.Closure(this, "changeArrowButtonsVisibility", 869420282));
				List<IEventFilter> this3 = ((ContainerNode) (this._table) ).EventFilters;
				((List<IEventFilter>) (this3) ).Remove(((MouseOverEventFilter) (this._mouseOverEventFilter) ));
			}
			base.Dispose(((bool) (disposing) ));
		}
		
		
		/// <summary>
		/// The model is set first because updateRowHeight reads rows back from the table's model;
		/// sticky items are added last.
		/// </summary>
		public virtual void setData(Array itemModels)
		{
			this._table.set_dataModel(((AbstractModel) (new LeagueTableModel(((Array) (itemModels) ))) ));
			this.updateRowHeight();
			this.setupStickyItems(((Array) (itemModels) ));
		}
		
		
		/// <summary>
		/// Sticky items are removed before the model is cleared.
		/// </summary>
		public virtual void clearData()
		{
			this._table.removeAllStickyItems();
			this._table.set_dataModel(((AbstractModel) (null) ));
		}
		
		
		/// <summary>
		/// Row data is read from column 0. Player rows get the player height, separator rows get
		/// the separator height, and any other model keeps the default height, which is the player
		/// height.
		/// </summary>
		public virtual void updateRowHeight()
		{
			int itemsCount = default(int);
			itemsCount = ((AbstractTableModel) (this._table.get_dataModel()) ).RowsCount;
			{
				int _g = 0;
				while (((bool) (Runtime.compare((_g), (itemsCount)) < 0) ))
				{
					int idxRow = _g++;
					object itemData = default(object);
					itemData = ((AbstractModel) (((StickyTableNode) (this._table) ).get_dataModel()) ).Data(((Index) (new Index(((int) (idxRow) ), ((int) (0) ))) ));
					if (itemData is LeaguePlayerModel)
					{
						this._table.setRowHeight(((int) (idxRow) ), ((int) (this._playerItemHeight) ));
					}
					else if (itemData is LeagueSeparatorModel)
					{
						this._table.setRowHeight(((int) (idxRow) ), ((int) (this._separatorItemHeight) ));
					}
				}
			}
		}
		
		
		/// <summary>
		/// Each current-player model is pinned with an availability zone at (0, 0), width 0 and
		/// height equal to the scroll height minus one player row. With a scroll height of 500 and
		/// player rows of 60, the zone is 440 tall. Entries that are not player models fail the
		/// as-cast and are skipped.
		/// </summary>
		public virtual void setupStickyItems(Array itemModels)
		{
			Vector2D availabilityZonePos = new global::Evtero.Vector2D(((float) (0) ), ((float) (0) ));
			Vector2D availabilityZoneSize = new global::Evtero.Vector2D(((float) (0) ), ((float) (this._scrollSize.Height - this._playerItemHeight) ));
			{
				int _g = 0;
				while (Runtime.compare(((object) (_g) ), ((object) (((int) (global::haxe.lang.Runtime.getField_f(((object) (itemModels) ), "length", 520590566, true)) )) )) < 0)
				{
					object itemModel = itemModels[_g];
					 ++ _g;
					LeaguePlayerModel model = itemModel as LeaguePlayerModel;
					if (model != null && model.isYou)
					{
						this._table.addStickyItem(model, new global::haxe.lang.Null<Vector2D>(((Vector2D) (availabilityZonePos) ), true), new global::haxe.lang.Null<Vector2D>(((Vector2D) (availabilityZoneSize) ), true));
					}
				}
			}
		}
		
		
		/// <summary>
		/// Only player rows react. A pinned row emits stickedItemClicked with the touched index,
		/// and any other player row emits playerSelected with the model's id; separator touches are
		/// ignored.
		/// </summary>
		public virtual void onItemClicked(Index index)
		{
			object itemModel = default(object);
			itemModel = ((AbstractModel) (((StickyTableNode) (this._table) ).get_dataModel()) ).Data(((Index) (index) ));
			LeaguePlayerModel pModel = itemModel as LeaguePlayerModel;
			if (pModel != null)
			{
				if (((bool) (pModel.sticked) ))
				{
					this.stickedItemClicked.emit(((Index) (index) ));
				}
				else
				{
					this.playerSelected.emit(pModel.id);
				}
			}
		}
		
		
		/// <summary>
		/// Jumps to the item without animation and requires the table model to be a
		/// LeagueTableModel. An item that is not found yields an invalid index, and nothing
		/// happens.
		/// </summary>
		public virtual void centerOnItem(object itemModel)
		{
			LeagueTableModel dataModel = ((object) (((StickyTableNode) (this._table) ).get_dataModel()) ) as LeagueTableModel;
			Index index = ((Index) (dataModel.indexByItemModel(((object) (itemModel) ))) );
			if (((bool) (index.IsValid) ))
			{
				Vector2D centerOffset = ((Vector2D) (this.scrollPositionForIndex(((Index) (index) ))) );
				this._table.ContentOffset = ((Vector2D) (centerOffset) );
			}
		}
		
		
		/// <summary>
		/// Centres the row vertically, clamped to the scrollable range. Item Y 600, height 60 and
		/// view 400 give 600 + 30 − 200 = 430. With content 1000 the limit is 600, so 430 stays;
		/// with content 800 it clamps to 400; with content no taller than the view it becomes 0. X
		/// is the item's X, unclamped.
		/// </summary>
		public virtual Vector2D scrollPositionForIndex(Index index)
		{
			RectangleF itemRect = ((RectangleF) (this._table.visualRectByIndex(((Index) (index) ))) );
			float scrollX = ((float) (((RectangleF) (itemRect) ).X) );
			double scrollY = itemRect.Y + itemRect.Height * 0.5 - this._scrollSize.Height * 0.5;
			int listHeight = default(int);
			int left = default(int);
			left = ((Size) (this._table.ContentSize) ).Height;
			int right = default(int);
			right = this._scrollSize.Height;
			listHeight = left - right;
			if (listHeight > 0)
			{
				scrollY = ((double) (MathHelper.Clamp(((double) (scrollY) ), ((double) (0) ), ((double) (listHeight) ))) );
			}
			else
			{
				scrollY = ((double) (0) );
			}
			return new global::Evtero.Vector2D(((float) (scrollX) ), ((float) (scrollY) ));
		}
		
		
		public virtual void scrollToIndex(Index index)
		{
			this.scrollToOffset(((Vector2D) (this.scrollPositionForIndex(((Index) (index) ))) ));
		}
		
		
		public virtual void scrollToOffset(Vector2D offset)
		{
			// The animation always starts from the current offset, so a new call during an
			// animation continues from wherever the table is.
			this._startOffset = ((Vector2D) (this._table.ContentOffset) );
			this._targetOffset = ((Vector2D) (offset) );
			if (this._scrollAnimator != null)
			{
				this._scrollAnimator.Dispose();
			}
			// The animator starts at 0 and calls back on start, on each progress change and on
			// finish.
			this._scrollAnimator = ((ReversibleProgressAnimator) (new ReversibleProgressAnimator(((ControlNode) (this._table) ).FramePulse, ((double) (0) ), ((Function) (new global::haxe.lang.Closure(this, "scrollAnimProgressChanged", 2060900777)) ), ((Function) (new global::haxe.lang.Closure(this, "onScrollAnimStarted", 970497028)) ), ((Function) (new global::haxe.lang.Closure(this, "onScrollAnimFinished", 907381583)) ))) );
			// Progress is driven toward 1, with 400 as the duration argument.
			this._scrollAnimator.animate(((double) (1) ), ((double) (400) ));
		}
		
		
		/// <summary>
		/// Any scroll the behaviour is running is cancelled, and table events stay blocked until
		/// onScrollAnimFinished clears the flag.
		/// </summary>
		public virtual void onScrollAnimStarted()
		{
			ScrollBehavior temp = default(global::Evtero.Scene.ScrollBehavior);
			temp = ((StickyTableNode) (this._table) ).ScrollBehaviour;
			temp.Cancel();
			((AbstractNode) (this._table) ).BlockEvents = ((bool) (true) );
		}
		
		
		public virtual void scrollAnimProgressChanged(double progress)
		{
			// The offset is eased between start and target with a sinusoidal curve over the
			// progress value.
			Vector2D newOffset = ((Vector2D) (PFMathHelper.sinusoidalInterpolation(((Vector2D) (this._startOffset) ), ((Vector2D) (this._targetOffset) ), ((double) (progress) ))) );
			this._table.ContentOffset = ((Vector2D) (newOffset) );
		}
		
		
		public virtual void onScrollAnimFinished()
		{
			((AbstractNode) (this._table) ).BlockEvents = ((bool) (false) );
		}
		
		
		/// <summary>
		/// Reacts only to events that the arrow node itself accepted.
		/// </summary>
		public virtual void arrowButtonEventListener(ContainerNode node, Event @event)
		{
			if (@event.IsAccepted && Runtime.refEq(@event.Accepter, node))
			{
				this.showArrowButtons();
			}
		}
		
		
		public virtual void showArrowButtons()
		{
			this.changeArrowButtonsVisibility(((bool) (true) ));
		}
		
		
		/// <summary>
		/// Arrows show only when visible is true and the content is taller than the view; otherwise
		/// both are hidden without running hide callbacks. With content 1000 and view 400: at Y 0
		/// up is hidden and down shown, at Y 600 up is shown and down hidden, and at Y 300 both
		/// show.
		/// </summary>
		public virtual void changeArrowButtonsVisibility(bool visible)
		{
			bool doEffect = visible;
			bool canScroll = false;
			if (((bool) (doEffect) ))
			{
				int left = default(int);
				left = ((Size) (this._table.ContentSize) ).Height;
				int right = default(int);
				right = this._scrollSize.Height;
				canScroll = left > right;
			}
			bool needChangeVisibility = doEffect && canScroll;
			if (((bool) (needChangeVisibility) ))
			{
				bool btnUpExists = !(Runtime.eq((this._btnArrowUp), (null)));
				bool canUpScroll = false;
				if (((bool) (btnUpExists) ))
				{
					canUpScroll = !(Runtime.eq((this._btnArrowUpShow), (null)));
					if (((bool) (canUpScroll) ))
					{
						float @value = default(float);
						@value = ((Vector2D) (this._table.ContentOffset) ).Y;
						canUpScroll = @value > 0f;
					}
				}
				// The up arrow needs a set button, a set show callback and Y above 0. If any of
				// these is missing, the button is hidden and its hide callback runs when set.
				bool needShowUp = btnUpExists && canUpScroll;
				if (((bool) (needShowUp) ))
				{
					this._btnArrowUp.Visible = ((bool) (true) );
					if (!(Runtime.eq((this._btnArrowUpShow), (null))))
					{
						this._btnArrowUpShow.__hx_invoke0_o();
					}
				}
				else if (!(Runtime.eq((this._btnArrowUp), (null))))
				{
					this._btnArrowUp.Visible = ((bool) (false) );
					if (!(Runtime.eq((this._btnArrowUpHide), (null))))
					{
						this._btnArrowUpHide.__hx_invoke0_o();
					}
				}
				bool btnDownExists = !(Runtime.eq((this._btnArrowDown), (null)));
				bool canDownShow = false;
				if (((bool) (btnDownExists) ))
				{
					canDownShow = !(Runtime.eq((this._btnArrowDownShow), (null)));
					if (((bool) (canDownShow) ))
					{
						float @value1 = default(float);
						@value1 = ((Vector2D) (this._table.ContentOffset) ).Y;
						int left = default(int);
						left = ((Size) (this._table.ContentSize) ).Height;
						int right = default(int);
						right = this._scrollSize.Height;
						canDownShow = @value1 < left - right;
					}
				}
				bool needShowDown = btnDownExists && canDownShow;
				if (((bool) (needShowDown) ))
				{
					this._btnArrowDown.Visible = ((bool) (true) );
					if (!(Runtime.eq((this._btnArrowDownShow), (null))))
					{
						this._btnArrowDownShow.__hx_invoke0_o();
					}
				}
				else if (!(Runtime.eq((this._btnArrowDown), (null))))
				{
					this._btnArrowDown.Visible = ((bool) (false) );
					if (!(Runtime.eq((this._btnArrowDownHide), (null))))
					{
						this._btnArrowDownHide.__hx_invoke0_o();
					}
				}
			}
			else
			{
				if (!(Runtime.eq((this._btnArrowUp), (null))))
				{
					this._btnArrowUp.Visible = ((bool) (false) );
				}
				if (!(Runtime.eq((this._btnArrowDown), (null))))
				{
					this._btnArrowDown.Visible = ((bool) (false) );
				}
			}
		}
		
		
		/// <summary>
		/// Steps up five default row heights and never goes below 0. With rows of 60 and Y 200, the
		/// result is 200 − 300 = −100, which is clamped to 0, and the hide callback runs; the
		/// animation still starts.
		/// </summary>
		public virtual void onUpArrowClicked()
		{
			double newY = ((double) (0) );
			float left = default(float);
			left = ((Vector2D) (this._table.ContentOffset) ).Y;
			int right = 5 * this._table.get_defaultRowHeight();
			newY = left - right;
			if (newY <= 0d)
			{
				newY = ((double) (0) );
				if (!(Runtime.eq((this._btnArrowUpHide), (null))))
				{
					this._btnArrowUpHide.__hx_invoke0_o();
				}
			}
			float offsetX = default(float);
			offsetX = ((Vector2D) (this._table.ContentOffset) ).X;
			this.scrollToOffset(new global::Evtero.Vector2D(((float) (offsetX) ), ((float) (newY) )));
		}
		
		
		/// <summary>
		/// Steps down five default row heights, capped at content height minus view height. With
		/// rows of 60, content 1000, view 400 and Y 500, the result is 800, capped to 600, and the
		/// hide callback runs. The animation starts only when the content is taller than the view.
		/// </summary>
		public virtual void onDownArrowClicked()
		{
			double newY = ((double) (0) );
			float left = default(float);
			left = ((Vector2D) (this._table.ContentOffset) ).Y;
			int right = 5 * this._table.get_defaultRowHeight();
			newY = left + right;
			int left1 = default(int);
			left1 = ((Size) (this._table.ContentSize) ).Height;
			int right1 = this._scrollSize.Height;
			if (newY >= left1 - right1)
			{
				int left2 = default(int);
				left2 = ((Size) (this._table.ContentSize) ).Height;
				int right2 = this._scrollSize.Height;
				newY = left2 - right2;
				if (!(Runtime.eq((this._btnArrowDownHide), (null))))
				{
					this._btnArrowDownHide.__hx_invoke0_o();
				}
			}
			int left3 = default(int);
			left3 = ((Size) (this._table.ContentSize) ).Height;
			int right3 = this._scrollSize.Height;
			if (left3 > right3)
			{
				float offsetX = default(float);
				offsetX = ((Vector2D) (this._table.ContentOffset) ).X;
				this.scrollToOffset(new global::Evtero.Vector2D(((float) (offsetX) ), ((float) (newY) )));
			}
		}
		
		
		/// <summary>
		/// The position argument is unused; showArrowButtons recomputes from ContentOffset.
		/// </summary>
		public virtual void onTableScroll(Vector2D position)
		{
			this.showArrowButtons();
		}
		
	}
	
}
