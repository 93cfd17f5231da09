/*
 * Shows payment items as a horizontally scrolling one-row table with left and right arrow buttons,
 * and reports the chosen item through itemSelected. setupData must run before anything that uses
 * _list: it builds the table, binds models to presenters, sets the initial offset and leaves the
 * list disabled. show then reveals the visible items one by one and re-enables the list at the
 * end. The arrow buttons compute a target column and animate the content offset toward it.
 * onScroll tracks the offset and shows or hides each arrow through the supplied callbacks.
 */
using System;
using System.Collections.Generic;
using haxe.lang;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Events;
using Evtero.MVC;
using Evtero.Scene;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using momo.ext;
using momo.signals;
using momo.widgets;
using lorvinor.utils;
using sydenor.common.ui.controls;
using sm.shared;

namespace lorvinor.presenters {
    /// <summary>
    /// Call setupData first, then show. Dispose also assumes setupData has run, because it
    /// dereferences _list.
    /// </summary>
    public class PaymentItemsListView : global::Evtero.Scene.V3.ControlNode {
        public global::momo.widgets.TableNodeWithItemAccess _list;
        public global::sm.shared.UIFactory _uiFactory;
        public global::lorvinor.utils.ActionPlayer _actionPlayer;
        public global::Evtero.Size _scrollSize;
        public global::momo.ext.ReversibleProgressAnimator _scrollProgressAnimator;
        public global::Evtero.Vector2D _startOffset;
        public global::Evtero.Vector2D _targetOffset;
        public global::Evtero.Scene.V3.Widgets.ButtonNode _rigthButton;
        public Function _rightShow;
        public Function _rightHide;
        public global::Evtero.Scene.V3.Widgets.ButtonNode _leftButton;
        public Function _leftShow;
        public Function _leftHide;
        /// <summary>
        /// Start false, so the arrows count as hidden until the first onScroll shows them.
        /// </summary>
        public bool _rigthVisible;
        public bool _leftVisible;
        public global::lorvinor.presenters.PaymentItemPresenter _tempItem;
        /// <summary>
        /// Emits the selected item's productId and price.
        /// </summary>
        public SignalBase2<object, double> itemSelected;
        public PaymentItemsListView(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory, global::Evtero.Size scrollSize, global::Evtero.Scene.V3.Widgets.ButtonNode rigthButton, Function rightShow, Function rightHide, global::Evtero.Scene.V3.Widgets.ButtonNode leftButton, Function leftShow, Function leftHide) : base(game, 0) {
            this._leftVisible = false;
            this._rigthVisible = false;
            this.itemSelected = global::momo.signals._Signal2.Signal2_Impl_._new<object, double>();
            this._uiFactory = uiFactory;
            this._scrollSize = scrollSize;
            this._rigthButton = rigthButton;
            this._rightShow = rightShow;
            this._rightHide = rightHide;
            this._leftButton = leftButton;
            this._leftShow = leftShow;
            this._leftHide = leftHide;
            this._rigthButton.Clicked += new System.Action(this.onRigth);
            this._leftButton.Clicked += new System.Action(this.onLeft);
            // This presenter is never added to the scene. It only supplies ItemSize for the
            // table's column width and row height, and Dispose releases it.
            this._tempItem = this._uiFactory.createAndInitialize<global::lorvinor.presenters.PaymentItemPresenter>(typeof(global::lorvinor.presenters.PaymentItemPresenter));
            // Logging is on, and the name identifies this player in the log output.
            this._actionPlayer = new global::lorvinor.utils.ActionPlayer(this.FramePulse);
            this._actionPlayer.withLogs = true;
            this._actionPlayer.name = "PaymentItemsListView";
        }

        public virtual void setupData(Array<object> items, int focusedItemIndex, global::sydenor.common.ui.controls.IWebImageCache imageCache, bool cacheReady) {
            // A new binding and table are created on every call; the cache and flag are passed to
            // every presenter the binding creates.
            this._list = new global::momo.widgets.TableNodeWithItemAccess(base.Game, new global::lorvinor.presenters.PaymentItemBinding(this._uiFactory, imageCache, cacheReady));
            this._list.set_sizeMode(((global::Evtero.Scene.SizeMode) (1) ));
            // The list's own FramePulse and two flags are passed to RestrictedScrollBehavior.
            global::Evtero.Scene.ScrollBehavior scrollBehavior = new global::lorvinor.presenters.RestrictedScrollBehavior(( (global::Evtero.Scene.V3.ControlNode) (this._list) ).FramePulse, true, false);
            this._list.ScrollBehaviour = scrollBehavior;
            global::Evtero.Rectangle touchArea = new global::Evtero.Rectangle(this._scrollSize);
            ( (global::Evtero.Scene.V3.Widgets.WidgetNode) (this._list) ).TouchableArea = touchArea;
            global::Evtero.Rectangle bounds = new global::Evtero.Rectangle(this._scrollSize);
            ( (global::Evtero.Scene.V3.AbstractNode) (this._list) ).BoundingRect = bounds;
            int columnWidth = default(int);
            // Every column and row uses the measured tile size, which keeps the offset arithmetic
            // in calcOffset, onLeft and onRigth uniform.
            columnWidth = this._tempItem.ItemSize.Width;
            this._list.set_defaultColumnWidth(columnWidth);
            int rowHeight = default(int);
            rowHeight = this._tempItem.ItemSize.Height;
            this._list.set_defaultRowHeight(rowHeight);
            var touchUpSignal = this._list.indexTouchUp;
            Function onClick = ((Function) (new Closure(this, "onItemClicked", 991497973)) );
            // This inlines adding a slot, in the same way as PaymentItemPresenter.set_paymentItem:
            // the first handler becomes the single slot, and a second one promotes the single slot
            // into an array before being pushed.
            if (( touchUpSignal._slots == null )) {
                if (( touchUpSignal._singleSlot == null )) {
                    touchUpSignal._singleSlot = new SignalSlot<object>(((object) (onClick) ), false);
                }
                else {
                    touchUpSignal._slots = new Array<object>(new object[]{( touchUpSignal._singleSlot )});
                    touchUpSignal._singleSlot = null;
                }

            }

            if (( touchUpSignal._slots != null )) {
                touchUpSignal._slots.push(((object) (new SignalSlot<object>(((object) (onClick) ), false)) ));
            }
            global::momo.widgets.TableNodeWithItemAccess list = this._list;
            list.Scroll += new System.Action<global::Evtero.Vector2D>(this.onScroll);
            base.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._list) ));
            ( (global::Evtero.Scene.V3.Widgets.WidgetNode) (this._list) ).Disabled = true;
            List<global::Evtero.Events.IEventFilter> eventFilters = ( (global::Evtero.Scene.V3.ContainerNode) (this._list) ).EventFilters;
            // The filter returns true for every event. The final step of show clears it and clears
            // Disabled.
            global::Evtero.Events.IEventFilter disableFilter = ((global::Evtero.Events.IEventFilter) (new _PaymentItemsListView.DisableEventFilter()) );
            eventFilters.Add(disableFilter);
            // The model is set before calcOffset, so the offset is computed once the data is in
            // place.
            this._list.set_dataModel(new PaymentItemTableModel(items));
            double offset = this.calcOffset(focusedItemIndex);
            global::Evtero.Vector2D contentOffset = new global::Evtero.Vector2D(((float) (offset) ), 0f);
            this._list.ContentOffset = contentOffset;
        }

        /// <summary>
        /// The focused item is centered and the result is clamped to [0, ContentSize.Width - scroll
        /// width]. Example: a scroll width of 800, a column of 200 and content of 1200: index 3
        /// gives 600 - 300 = 300; index 0 gives -300, which becomes 0; index 5 gives 700, which
        /// becomes 400.
        /// </summary>
        public virtual double calcOffset(int focusedItemIndex) {
            double centeringOffset = ( ( this._scrollSize.Width - this._list.get_defaultColumnWidth() ) / 2.0 );
            double offset = ( ( focusedItemIndex * this._list.get_defaultColumnWidth() ) - centeringOffset );
            int maxOffset = 0;
            int contentWidth = default(int);
            contentWidth = this._list.ContentSize.Width;
            int scrollWidth = this._scrollSize.Width;
            maxOffset = ( contentWidth - scrollWidth );
            // The negative check comes first. When the content is narrower than the view,
            // maxOffset is negative: a negative offset returns 0, and a non-negative offset
            // returns that negative maxOffset.
            if (( offset < 0.0 )) {
                return 0.0;
            }

            if (( offset > maxOffset )) {
                return maxOffset;
            }

            return offset;
        }

        /// <summary>
        /// The sequence is built from whatever items exist right now. Each one is set to "empty",
        /// then shown in turn with 80 between items, followed by a final 750 wait and the enabling
        /// step. With three items this makes show, 80, show, 80, show, 80, 750, enable: eight
        /// actions.
        /// </summary>
        public virtual void show() {
            PaymentItemsListView _gthis = this;
            Array<object> actions = new Array<object>();
            int index = 0;
            int columnsCount = default(int);
            global::Evtero.MVC.AbstractTableModel dataModel = this._list.get_dataModel();
            columnsCount = dataModel.ColumnsCount;
            while (( index < columnsCount )) {
                int column = index++;
                // getItemAtIndex can return null for columns that have no item; those are skipped
                // without adding actions.
                global::Evtero.MVC.IScrollItem scrollItem = this._list.getItemAtIndex(new global::Evtero.MVC.Index(0, column));
                if (( scrollItem != null )) {
                    global::lorvinor.presenters.PaymentItemPresenter itemPresenter = default(global::lorvinor.presenters.PaymentItemPresenter);
                    itemPresenter = ((global::lorvinor.presenters.PaymentItemPresenter) (scrollItem) );
                    itemPresenter.sceneItem_Empty();
                    // Each function object captures its own presenter, so each action reveals the
                    // correct item.
                    actions.push(((object) (new global::Evtero.Actions.FuncIntervalAction(((System.Action) (new PaymentItemsListView_show_124__Fun(itemPresenter).Delegate)), true)) ));
                    actions.push(((object) (new global::Evtero.Actions.Interval.EmptyIntervalAction(80)) ));
                }

            }

            actions.push(((object) (new global::Evtero.Actions.Interval.EmptyIntervalAction(750)) ));
            actions.push(((object) (new global::Evtero.Actions.FuncIntervalAction(((System.Action) (new PaymentItemsListView_show_131__Fun(_gthis).Delegate)), true)) ));
            // The untyped Array is copied into a typed array because SequenceInterval takes
            // AbstractIntervalAction[].
            global::Evtero.Actions.Interval.AbstractIntervalAction[] intervalActions = new global::Evtero.Actions.Interval.AbstractIntervalAction[actions.length];
            int actionIndex = 0;
            int actionsCount = actions.length;
            while (( actionIndex < actionsCount )) {
                int current = actionIndex++;
                intervalActions[current] = ((global::Evtero.Actions.Interval.AbstractIntervalAction) (actions[current]) );
            }

            global::Evtero.Actions.Interval.SequenceInterval sequence = new global::Evtero.Actions.Interval.SequenceInterval(intervalActions);
            this._actionPlayer.push(((global::Evtero.Actions.Interval.AbstractIntervalAction) (sequence) ), default(Function));
        }

        /// <summary>
        /// The handler removes itself first, so only the first click emits itemSelected until
        /// setupData subscribes it again.
        /// </summary>
        public virtual void onItemClicked(global::Evtero.MVC.Index lineIndex) {
            var touchUpSignal = this._list.indexTouchUp;
            touchUpSignal.@remove(((Function) (new Closure(this, "onItemClicked", 991497973)) ));
            object data = default(object);
            global::Evtero.MVC.AbstractTableModel dataModel = this._list.get_dataModel();
            data = dataModel.Data(lineIndex);
            global::lorvinor.models.PaymentItemModel item = default(global::lorvinor.models.PaymentItemModel);
            item = data as global::lorvinor.models.PaymentItemModel;
            // This reads item without a null check, so the model at that index must be a
            // PaymentItemModel.
            this.itemSelected.emit(item.productId, item.price);
        }

        /// <summary>
        /// The floor of offset / width gives the current left column. Example with width 200:
        /// offset 450 gives column 2, target 1 and x 200; offset 250 gives column 1, target 0. Y is
        /// kept.
        /// </summary>
        public virtual void onLeft() {
            int column = 0;
            double position = 0.0;
            float offsetX = default(float);
            offsetX = this._list.ContentOffset.X;
            int columnWidth = this._list.get_defaultColumnWidth();
            position = ( offsetX / columnWidth );
            double floored = global::System.Math.Floor(position);
            column = ( (int) (floored) );
            int targetColumn = 0;
            // Columns 0 and 1 both go to column 0.
            if (( column > 1 )) {
                targetColumn = ( column - 1 );
            }
            else {
                targetColumn = 0;
            }

            float targetX = ( ((float) (this._list.get_defaultColumnWidth()) ) * targetColumn );
            float offsetY = default(float);
            offsetY = this._list.ContentOffset.Y;
            this._targetOffset = new global::Evtero.Vector2D(targetX, offsetY);
            this.startScrollAnim();
        }

        /// <summary>
        /// The ceiling of offset / width gives the column, and lastColumn is the fractional column
        /// at the maximum offset. Example: content 1200, scroll 800, width 200 gives lastColumn
        /// 2.0. Offset 0 gives column 0 and target 1 (x 200); offset 50 gives column 1, which is
        /// not more than 1 away, so the target is 2.0 (x 400, the end).
        /// </summary>
        public virtual void onRigth() {
            int column = 0;
            double position = 0.0;
            float offsetX = default(float);
            offsetX = this._list.ContentOffset.X;
            int columnWidth = this._list.get_defaultColumnWidth();
            position = ( offsetX / columnWidth );
            double ceiled = global::System.Math.Ceiling(position);
            column = ( (int) (ceiled) );
            double lastColumn = 0.0;
            int contentWidth = default(int);
            contentWidth = this._list.ContentSize.Width;
            int scrollWidth = this._scrollSize.Width;
            int itemWidth = this._list.get_defaultColumnWidth();
            lastColumn = ( ((double) (( contentWidth - scrollWidth )) ) / itemWidth );
            double targetColumn = 0.0;
            // When the next step would reach or pass the end, the target becomes lastColumn
            // itself, so the last scroll stops exactly at the maximum offset.
            if (( ( lastColumn - column ) > 1.0 )) {
                targetColumn = ( column + 1 );
            }
            else {
                targetColumn = lastColumn;
            }

            float targetX = ((float) (((double) (( this._list.get_defaultColumnWidth() * targetColumn )) )) );
            float offsetY = default(float);
            offsetY = this._list.ContentOffset.Y;
            this._targetOffset = new global::Evtero.Vector2D(targetX, offsetY);
            this.startScrollAnim();
        }

        public virtual void startScrollAnim() {
            // Each call replaces _scrollProgressAnimator with a new animator that starts at 0. The
            // closures name the three handlers, so those strings must match the method names.
            this._scrollProgressAnimator = new global::momo.ext.ReversibleProgressAnimator(( (global::Evtero.Scene.V3.ControlNode) (this._list) ).FramePulse, 0.0, ((Function) (new global::haxe.lang.Closure(this, "onScrollAnimProgress", 657584010)) ), ((Function) (new global::haxe.lang.Closure(this, "onScrollAnimStarted", 970497028)) ), ((Function) (new global::haxe.lang.Closure(this, "onScrollAnimFinished", 907381583)) ));
            // Animates the progress from 0 to 1 over 400.
            this._scrollProgressAnimator.animate(1.0, 400.0);
        }

        /// <summary>
        /// The start offset is captured when the animation actually starts, not when the click
        /// happens.
        /// </summary>
        public virtual void onScrollAnimStarted() {
            global::Evtero.Scene.ScrollBehavior scrollBehavior = this._list.ScrollBehaviour;
            // Any scroll motion is cancelled, and input is blocked until onScrollAnimFinished
            // unblocks it, so touches do not fight the animation.
            scrollBehavior.Cancel();
            ( (global::Evtero.Scene.V3.AbstractNode) (this._list) ).BlockEvents = true;
            this._startOffset = this._list.ContentOffset;
        }

        public virtual void onScrollAnimProgress(double progress) {
            // progress runs from 0 to 1. The sinusoidal interpolation between the start and target
            // offsets eases the movement, and the list's Scroll event then lets onScroll update
            // the arrows.
            global::Evtero.Vector2D offset = global::lorvinor.utils.PFMathHelper.sinusoidalInterpolation(this._startOffset, this._targetOffset, progress);
            this._list.ContentOffset = offset;
        }

        public virtual void onScrollAnimFinished() {
            ( (global::Evtero.Scene.V3.AbstractNode) (this._list) ).BlockEvents = false;
        }

        /// <summary>
        /// The left arrow shows once the offset reaches half a column; the right arrow shows while
        /// the offset is below maxOffset. With width 200 and maxOffset 400, the left arrow appears
        /// at x 100 and the right arrow disappears at x 400.
        /// </summary>
        public virtual void onScroll(global::Evtero.Vector2D contentOffset) {
            double leftThreshold = ( this._list.get_defaultColumnWidth() / 2.0 );
            int maxOffset = 0;
            int contentWidth = default(int);
            contentWidth = this._list.ContentSize.Width;
            int scrollWidth = this._scrollSize.Width;
            maxOffset = ( contentWidth - scrollWidth );
            this.showLeftButton(( ((double) (contentOffset.X) ) >= leftThreshold ));
            this.showRightButton(( ((double) (contentOffset.X) ) < maxOffset ));
        }

        /// <summary>
        /// The callback runs only when visibility changes, so repeated calls with the same value do
        /// nothing. This file calls both arrow methods together from onScroll.
        /// </summary>
        public virtual void showLeftButton(bool show) {
            if (show) {
                if (( ! (this._leftVisible) )) {
                    ((Function) (this._leftShow) ).__hx_invoke0_o();
                }

                this._leftVisible = true;
            }
            else {
                if (this._leftVisible) {
                    ((Function) (this._leftHide) ).__hx_invoke0_o();
                }

                this._leftVisible = false;
            }

        }

        /// <summary>
        /// Works the same way as showLeftButton, using _rigthVisible and the right-side callbacks.
        /// </summary>
        public virtual void showRightButton(bool show) {
            if (show) {
                if (( ! (this._rigthVisible) )) {
                    ((Function) (this._rightShow) ).__hx_invoke0_o();
                }

                this._rigthVisible = true;
            }
            else {
                if (this._rigthVisible) {
                    ((Function) (this._rightHide) ).__hx_invoke0_o();
                }

                this._rigthVisible = false;
            }

        }

        protected override void Dispose(bool disposing) {
            // All cleanup, including disposing _tempItem and detaching handlers, happens only when
            // disposing is true. base.Dispose runs in both cases.
            if (disposing) {
                ( (global::Evtero.Components.GameComponent) (this._tempItem) ).Dispose();
                var touchUpSignal = this._list.indexTouchUp;
                touchUpSignal.@remove(((Function) (new Closure(this, "onItemClicked", 991497973)) ));
                global::momo.widgets.TableNodeWithItemAccess list = this._list;
                list.Scroll -= new System.Action<global::Evtero.Vector2D>(this.onScroll);
                this._rigthButton.Clicked -= new System.Action(this.onRigth);
                this._leftButton.Clicked -= new System.Action(this.onLeft);
                // Clearing the callbacks drops the references to the caller's show and hide
                // functions.
                this._rightShow = default(Function);
                this._rightHide = default(Function);
                this._leftShow = default(Function);
                this._leftHide = default(Function);
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Wraps one presenter so the action sequence can call its sceneItem_Show.
    /// </summary>
    public class PaymentItemsListView_show_124__Fun : Function {
        public PaymentItemsListView_show_124__Fun(global::lorvinor.presenters.PaymentItemPresenter item1) : base(0, 0) {
            this.item1 = item1;
        }

        public override object __hx_invoke0_o() {
            this.Delegate();
            return default(object);
        }

        public void Delegate() {
            this.item1.sceneItem_Show();
        }
        public global::lorvinor.presenters.PaymentItemPresenter item1;
    }

    /// <summary>
    /// The last action in show: it re-enables the list and brings the arrows up to date.
    /// </summary>
    public class PaymentItemsListView_show_131__Fun : Function {
        public PaymentItemsListView_show_131__Fun(global::lorvinor.presenters.PaymentItemsListView _g) : base(0, 0) {
            this._g = _g;
        }

        public override object __hx_invoke0_o() {
            this.Delegate();
            return default(object);
        }

        public void Delegate() {
            ( (global::Evtero.Scene.V3.Widgets.WidgetNode) (this._g._list) ).Disabled = false;
            List<global::Evtero.Events.IEventFilter> eventFilters = ( (global::Evtero.Scene.V3.ContainerNode) (this._g._list) ).EventFilters;
            // This clears every filter on the list, not only the one setupData added.
            eventFilters.Clear();
            // Calls onScroll with the current offset so the arrows match the initial position set
            // by setupData.
            this._g.onScroll(this._g._list.ContentOffset);
        }
        public global::lorvinor.presenters.PaymentItemsListView _g;
    }
}

namespace lorvinor.presenters._PaymentItemsListView {
    /// <summary>
    /// Added to the list's filters in setupData and removed when the final step of show clears
    /// them.
    /// </summary>
    public class DisableEventFilter : global::Evtero.Events.IEventFilter {
        public DisableEventFilter() {
        }

        /// <summary>
        /// Returns true for every listener and event without checking either one.
        /// </summary>
        public virtual bool FilterEvent(global::Evtero.Events.IEventListener listener, global::Evtero.Events.Event e) {
            return true;
        }
    }
}
