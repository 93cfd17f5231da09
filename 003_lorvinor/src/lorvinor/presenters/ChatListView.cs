/*
 * Presents chat messages in a fixed-size scrolling table, with up and down buttons that animate
 * the content by about three rows. setData turns chat DTOs into line models for the table, and a
 * tapped row emits messageSelected with its id and text. onScroll shows each button only when
 * there is room to move that way. The button handlers compute a target offset that startScrollAnim
 * reaches through an animator; its start, progress and finish callbacks share _startOffset and
 * _targetOffset, and user input is blocked while it runs.
 */
using Evtero;
using Evtero.Components;
using Evtero.Events;
using Evtero.MVC;
using Evtero.Scene;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using momo.ext;
using momo.signals;
using momo.widgets;
using lorvinor.data.dto;
using lorvinor.models;
using lorvinor.utils;
using sydenor.common.ui.modelview;
using sm.shared;
using System;

namespace lorvinor.presenters
{
	public class ChatListView : global::Evtero.Scene.V3.ContainerNode
	{
		public global::sm.shared.UIFactory _uiFactory;

		/// <summary>
		/// Visible area of the table. It sets the table's bounds and touch area, and scroll limits
		/// subtract it from the content height.
		/// </summary>
		public global::Evtero.Size _scrollSize;

		public global::momo.widgets.HoveredTableNode _chatMessagesTable;

		public global::Evtero.Scene.V3.Widgets.ButtonNode _upButton;

		public global::Evtero.Scene.V3.Widgets.ButtonNode _downButton;

		/// <summary>
		/// Replaced on each button-driven scroll; it drives onScrollAnimProgress.
		/// </summary>
		public global::momo.ext.ReversibleProgressAnimator _scrollProgressAnimator;

		/// <summary>
		/// Offset recorded when an animation starts; together with _targetOffset it forms the
		/// interpolation range.
		/// </summary>
		public global::Evtero.Vector2D _startOffset;

		public global::Evtero.Vector2D _targetOffset;

		/// <summary>
		/// A line built only to measure the item size in OnInitialize, kept until Dispose.
		/// </summary>
		public global::lorvinor.presenters.ChatLine _tempChatLine;

		/// <summary>
		/// Emits the id and message text of a tapped line.
		/// </summary>
		public global::momo.signals.SignalBase2<int, object> messageSelected;

		public ChatListView(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory, global::Evtero.Size scrollSize, global::Evtero.Scene.V3.Widgets.ButtonNode upButton, global::Evtero.Scene.V3.Widgets.ButtonNode downButton) : base(game, 0)
		{
			this.messageSelected = global::momo.signals._Signal2.Signal2_Impl_._new<int, object>();
			this._uiFactory = uiFactory;
			this._scrollSize = scrollSize;
			this._upButton = upButton;
			this._downButton = downButton;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// The table gets a ChatLinesBinding, so its rows become ChatLine views filled from
			// ChatLineModel data.
			this._chatMessagesTable = new global::momo.widgets.HoveredTableNode(((global::Evtero.Game) (this.Game) ), ((global::sydenor.common.ui.modelview.DataViewBindingEx) (this.tableViewBinding()) ));
			this._chatMessagesTable.set_sizeMode(((global::Evtero.Scene.SizeMode) (global::Evtero.Scene.SizeMode.Fixed) ));
			global::Evtero.Rectangle touchableArea = new global::Evtero.Rectangle(((global::Evtero.Size) (this._scrollSize) ));
			this._chatMessagesTable.TouchableArea = ((global::Evtero.Rectangle) (touchableArea) );
			global::Evtero.Rectangle boundingRect = new global::Evtero.Rectangle(((global::Evtero.Size) (this._scrollSize) ));
			this._chatMessagesTable.BoundingRect = ((global::Evtero.Rectangle) (boundingRect) );
			// Row height and column width come from a sample ChatLine's ItemSize, so every row has
			// that size.
			this._tempChatLine = this._uiFactory.createAndInitialize<global::lorvinor.presenters.ChatLine>(typeof(global::lorvinor.presenters.ChatLine));
			int width = this._tempChatLine.ItemSize.Width;
			this._chatMessagesTable.set_defaultColumnWidth(((int) (width) ));
			int height = this._tempChatLine.ItemSize.Height;
			this._chatMessagesTable.set_defaultRowHeight(((int) (height) ));
			global::momo.signals.SignalBase1<global::Evtero.MVC.Index> indexTouchUp = this._chatMessagesTable.indexTouchUp;
			global::haxe.lang.Function lineClickedHandler = new global::haxe.lang.Closure(this, "onLineClicked", 459950644);
			// Same slot storage as other signals: the first handler becomes the single slot, and a
			// second one moves it into a new array and is pushed below.
			if (indexTouchUp._slots == null){
				if (indexTouchUp._singleSlot == null){
					indexTouchUp._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (lineClickedHandler) ), false);
				}
				else {
					indexTouchUp._slots = new global::Array<object>(new object[]{indexTouchUp._singleSlot});
					indexTouchUp._singleSlot = null;
				}
			}
			if (indexTouchUp._slots != null) {
				((global::Array<object>) (indexTouchUp._slots) ).push(new global::momo.signals.SignalSlot<object>(((object) (lineClickedHandler) ), false));
			}
			this._chatMessagesTable.Scroll += new global::System.Action<global::Evtero.Vector2D>(this.onScroll);
			this.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._chatMessagesTable) ));
			// The table starts at the top, so only the down button is shown at first.
			this.showUpButton(((bool) (false) ));
			this.showDownButton(((bool) (true) ));
			this._upButton.Clicked += new global::System.Action(this.onUpButtonClicked);
			this._downButton.Clicked += new global::System.Action(this.onDownButtonClicked);
		}

		public virtual void showUpButton(bool show)
		{
			this._upButton.Visible = ((bool) (show) );
		}

		public virtual void showDownButton(bool show)
		{
			this._downButton.Visible = ((bool) (show) );
		}

		public virtual global::sydenor.common.ui.modelview.DataViewBindingEx tableViewBinding()
		{
			return new global::lorvinor.presenters.ChatLinesBinding(((global::sm.shared.UIFactory) (this._uiFactory) ));
		}

		protected override void Dispose(bool disposing)
		{
			// Teardown runs only when disposing is true; handlers are detached and the table is
			// removed from this node before it is disposed.
			if (((bool) (disposing) )) {
				this._tempChatLine.Dispose();
				this._chatMessagesTable.indexTouchUp.@remove(new global::haxe.lang.Closure(this, "onLineClicked", 459950644));
				this._upButton.Clicked -= new global::System.Action(this.onUpButtonClicked);
				this._downButton.Clicked -= new global::System.Action(this.onDownButtonClicked);
				this._chatMessagesTable.indexTouchUp.@remove(((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "onLineClicked", 459950644)) ));
				this._chatMessagesTable.Scroll -= new global::System.Action<global::Evtero.Vector2D>(this.onScroll);
				this.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._chatMessagesTable) ), ((global::Evtero.Components.ComponentRemoveMode) (global::Evtero.Components.ComponentRemoveMode.Remove) ));
				this._chatMessagesTable.Dispose();
			}
			base.Dispose(((bool) (disposing) ));
		}

		public virtual void backToStart()
		{
			// Any running scroll motion is cancelled before the offset is set back to the top.
			global::Evtero.Scene.ScrollBehavior scrollBehaviour = this._chatMessagesTable.ScrollBehaviour;
			scrollBehaviour.Cancel();
			global::Evtero.Vector2D contentOffset = new global::Evtero.Vector2D(((float) (0) ), ((float) (0) ));
			this._chatMessagesTable.ContentOffset = ((global::Evtero.Vector2D) (contentOffset) );
		}

		/// <summary>
		/// Each call replaces the table's whole model with a new ChatListModel; an empty array
		/// gives an empty list.
		/// </summary>
		public virtual void setData(global::Array<object> chatTexts)
		{
			global::Array<object> chatLines = this.chatDataFromDTOs(((global::Array<object>) (chatTexts) ));
			this._chatMessagesTable.set_dataModel(new global::lorvinor.models.ChatListModel(((global::Evtero.Game) (this.Game) ), ((global::Array<object>) (chatLines) )));
		}

		/// <summary>
		/// Keeps the DTO order and copies each id and text into a ChatLineModel.
		/// </summary>
		public virtual global::Array<object> chatDataFromDTOs(global::Array<object> chatTexts)
		{
			global::Array<object> chatLines = new global::Array<object>();
			int index = 0;
			while (index < chatTexts.length) {
				global::lorvinor.data.dto.ChatTextDTO chatText = ((global::lorvinor.data.dto.ChatTextDTO) (chatTexts[index]) );
				index++;
				((global::Array<object>) (chatLines) ).push(new global::lorvinor.models.ChatLineModel(((int) (chatText.id) ), ((string) (chatText.text) )));
			}
			return chatLines;
		}

		public virtual void onLineClicked(global::Evtero.MVC.Index lineIndex)
		{
			// Finds the tapped row's model by index in the table's current data model.
			global::lorvinor.models.ChatListModel chatModel = ((global::lorvinor.models.ChatListModel) (((object) (this._chatMessagesTable.get_dataModel()) )) );
			global::lorvinor.models.ChatLineModel chatLine = ((global::lorvinor.models.ChatLineModel) (((object) (((global::Evtero.MVC.AbstractModel) (chatModel) ).Data(lineIndex)) )) );
			this.messageSelected.emit(((int) (chatLine.id) ), ((object) (chatLine.message) ));
		}

		/// <summary>
		/// The up button shows once the top has scrolled past half a row; the down button shows
		/// while more than half a row is left below. Example: row 40, content height 400 and view
		/// 200 give bounds 20 and 180, so at offset 10 only down shows and at 190 only up.
		/// </summary>
		public virtual void onScroll(global::Evtero.Vector2D contentOffset)
		{
			double upperBound = this._chatMessagesTable.get_defaultRowHeight() / ((double) (2) );
			int contentHeight = this._chatMessagesTable.ContentSize.Height;
			double lowerBound = contentHeight - this._scrollSize.Height - this._chatMessagesTable.get_defaultRowHeight() / ((double) (2) );
			this.showUpButton(((bool) (contentOffset.Y >= upperBound)) );
			this.showDownButton(((bool) (contentOffset.Y <= lowerBound)) );
		}

		/// <summary>
		/// Moves up three rows from the row at the top, landing on a row edge, or goes to the top
		/// when three or fewer rows lie above. Example: with row 40, offset 250 gives floor 6, so
		/// row 3 and target 120; offset 150 gives row 3, which is not above 3, so target 0.
		/// </summary>
		public virtual void onUpButtonClicked()
		{
			float offsetY = this._chatMessagesTable.ContentOffset.Y;
			int rowHeight = this._chatMessagesTable.get_defaultRowHeight();
			double currentLineIndexFraction = offsetY / rowHeight;
			int currentLineIndex = ((int) (global::System.Math.Floor(currentLineIndexFraction)) );
			int moveToIndex = 0;
			if (currentLineIndex > 3) {
				moveToIndex = currentLineIndex - 3;
			}
			else {
				moveToIndex = 0;
			}
			float offsetX = this._chatMessagesTable.ContentOffset.X;
			float targetY = this._chatMessagesTable.get_defaultRowHeight() * moveToIndex;
			this._targetOffset = new global::Evtero.Vector2D(offsetX, targetY);
			this.startScrollAnim();
		}

		/// <summary>
		/// Moves down three rows from the next row edge, or to the bottom limit when three or fewer
		/// rows remain. Example: row 40, content 400 and view 200 give 5 scrollable rows. Offset 10
		/// gives ceil 1 with 4 left, so row 4 and target 160. Offset 90 gives ceil 3 with 2 left,
		/// so target 200, the bottom.
		/// </summary>
		public virtual void onDownButtonClicked()
		{
			float offsetY = this._chatMessagesTable.ContentOffset.Y;
			int rowHeight = this._chatMessagesTable.get_defaultRowHeight();
			double currentLineIndexFraction = offsetY / rowHeight;
			int currentLineIndex = ((int) (global::System.Math.Ceiling(currentLineIndexFraction)) );
			int scrollableHeight = this._chatMessagesTable.ContentSize.Height - this._scrollSize.Height;
			double totalLinesFraction = ((double) (scrollableHeight) ) / ((double) (this._chatMessagesTable.get_defaultRowHeight()) );
			double moveToIndex = ((double) (0) );
			if ((totalLinesFraction - currentLineIndex) > 3) {
				moveToIndex = ((double) (currentLineIndex + 3) );
			}
			else {
				moveToIndex = totalLinesFraction;
			}
			float offsetX = this._chatMessagesTable.ContentOffset.X;
			float targetY = ((float) (this._chatMessagesTable.get_defaultRowHeight() * moveToIndex) );
			this._targetOffset = new global::Evtero.Vector2D(offsetX, targetY);
			this.startScrollAnim();
		}

		/// <summary>
		/// Callers set _targetOffset first, because the progress callback reads it. Each click
		/// makes a new animator that runs from 0 to progress 1 over a duration of 400 and ticks on
		/// the table's frame pulse.
		/// </summary>
		public virtual void startScrollAnim()
		{
			this._scrollProgressAnimator = new global::momo.ext.ReversibleProgressAnimator(((global::Evtero.Scene.V3.ControlNode) (this._chatMessagesTable) ).FramePulse, ((double) (0) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "onScrollAnimProgress", 657584010)) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "onScrollAnimStarted", 970497028)) ), ((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "onScrollAnimFinished", 907381583)) ));
			this._scrollProgressAnimator.animate(((double) (1) ), ((double) (400) ));
		}

		/// <summary>
		/// Cancels user scroll motion, blocks table input during the animation and records the
		/// start point for the interpolation.
		/// </summary>
		public virtual void onScrollAnimStarted()
		{
			global::Evtero.Scene.ScrollBehavior scrollBehaviour = this._chatMessagesTable.ScrollBehaviour;
			scrollBehaviour.Cancel();
			this._chatMessagesTable.BlockEvents = ((bool) (true) );
			this._startOffset = this._chatMessagesTable.ContentOffset;
		}

		public virtual void onScrollAnimProgress(double progress)
		{
			// Sinusoidal easing between the start and target offsets as progress goes from 0 to 1.
			global::Evtero.Vector2D interpolationParam = global::lorvinor.utils.PFMathHelper.sinusoidalInterpolation(((global::Evtero.Vector2D) (this._startOffset) ), ((global::Evtero.Vector2D) (this._targetOffset) ), ((double) (progress) ));
			this._chatMessagesTable.ContentOffset = ((global::Evtero.Vector2D) (interpolationParam) );
		}

		/// <summary>
		/// Re-enables the table input that onScrollAnimStarted blocked.
		/// </summary>
		public virtual void onScrollAnimFinished()
		{
			this._chatMessagesTable.BlockEvents = ((bool) (false) );
		}

	}
}
