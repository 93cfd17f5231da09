/*
 * Table that keeps chosen items pinned inside bounds while the content scrolls. addStickyItem
 * finds an item model in the data model and records, keyed by its index, a top-left and a
 * bottom-right bound relative to ContentOffset. visibleIndexes then moves each sticky item's
 * rectangle into those bounds, or appends a rectangle when the item is scrolled out. It records in
 * the model's sticked flag whether the item was moved. indexInPoint and the touch overrides
 * hit-test pinned items before normal cells.
 */
using System;

namespace momo.widgets {
	using haxe.ds;

	using Evtero;

	using Evtero.MVC;

	using Evtero.Scene.V3.Widgets;

	using System.Collections.Generic;

	using momo.widgets;

	using wrappers;

	public class StickyTableNode : HoveredTableNode {
		
		public StickyTableNode(Evtero.Game game,Evtero.MVC.IDataViewBinding binding) : base(game, binding) {
			this._stickyItems = new global::haxe.ds.ObjectMap<Evtero.MVC.Index, object>();
		}
		
		
		/// <summary>
		/// Scans rows, then columns, and pins only the first cell whose data equals itemModel; if
		/// no cell matches, nothing changes.
		/// </summary>
		public virtual void addStickyItem(momo.widgets.StickyItemModel itemModel,global::haxe.lang.Null<Evtero.Vector2D> topLeftPosition,global::haxe.lang.Null<Evtero.Vector2D> bottomRightPosition) {
			{
				int _g = 0;
				int _g1 = this.get_dataModel().RowsCount;
				while (_g < _g1) {
					int i = _g++;
					{
						int _g2 = 0;
						int _g3 = this.get_dataModel().ColumnsCount;
						while (_g2 < _g3) {
							int j = _g2++;
							Evtero.MVC.Index index = new Evtero.MVC.Index(i, j);
							object el = this.get_dataModel().Data(index);
							if (global::haxe.lang.Runtime.eq(el, ((object) (itemModel) ))) {
								itemModel.isSticky = true;
								this._stickyItems.set(index, new Array<Evtero.Vector2D>(new Evtero.Vector2D[]{((Evtero.Vector2D) (topLeftPosition.@value) ), ((Evtero.Vector2D) (bottomRightPosition.@value) )}));
								// Reapplies the data model's order for that index to the displayed
								// item.
								this.updateItemOrder(index);
								return;
							}
							
						}
						
					}
					
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Clears isSticky on each pinned model that is still a StickyItemModel and removes its
		/// entry.
		/// </summary>
		public virtual void removeAllStickyItems() {
			object iterator = this._stickyItems.keys();
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(iterator, "hasNext", 407283053, ((Array) (null) )))) {
				Evtero.MVC.Index index = ((Evtero.MVC.Index) (global::haxe.lang.Runtime.callField(iterator, "next", 1224901875, ((Array) (null) ))) );
				momo.widgets.StickyItemModel itemModel = this.get_dataModel().Data(index) as momo.widgets.StickyItemModel;
				if (itemModel != null) {
					itemModel.isSticky = false;
				}
				
				this._stickyItems.remove(index);
			}
			
		}
		
		public virtual void updateItemOrder(Evtero.MVC.Index index) {
			// _currentList is walked as linked nodes: slot 0 holds the item context, slot 1 the
			// next node, and null ends the list.
			Array node = this._currentList.h;
			while (node != null) {
				Evtero.MVC.ScrollItemContext item = ((Evtero.MVC.ScrollItemContext) (node[0]) );
				node = ((Array) (node[1]) );
				if (!item.Equals(((object) (default(global::Evtero.MVC.ScrollItemContext)) ))) {
					// Only the first displayed item at the index gets SetOrder with the model's
					// OrderRole.
					if (item.@Index.Equals(index)) {
						item.SetOrder(this.get_dataModel().OrderRole(index));
						break;
					}
					
				}
				
			}
			
		}
		
		
		public override System.Collections.Generic.List<Evtero.MVC.VisualIndex> visibleIndexes() {
			// Pinned items are adjusted after base.visibleIndexes has built the normal visible
			// set.
			System.Collections.Generic.List<Evtero.MVC.VisualIndex> i = base.visibleIndexes();
			object stickyIterator = this._stickyItems.keys();
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(stickyIterator, "hasNext", 407283053, ((Array) (null) )))) {
				Evtero.MVC.Index stickyIndex = ((Evtero.MVC.Index) (global::haxe.lang.Runtime.callField(stickyIterator, "next", 1224901875, ((Array) (null) ))) );
				Evtero.MVC.VisualIndex itemIndex = default(Evtero.MVC.VisualIndex);
				int _g = 0;
				// After a break, _g is one past the match, and the write-back to i[_g - 1] relies
				// on that.
				while (_g < i.Count) {
					Evtero.MVC.VisualIndex tmp = ((Evtero.MVC.VisualIndex) (i[_g]) );
					++_g;
					if ((tmp.@Index.@Column == stickyIndex.@Column) && (tmp.@Index.@Row == stickyIndex.@Row)) {
						itemIndex = tmp;
						break;
					}
					
				}
				
				bool isCreated = false;
				Array<Evtero.Vector2D> ptls = ( (Array<Evtero.Vector2D>) (Array<object>.__hx_cast<Evtero.Vector2D>(((Array) (this._stickyItems.get(stickyIndex).@value) ))) );
				Evtero.Vector2D ptl = ( (Evtero.Vector2D) (ptls[0]) );
				Evtero.Vector2D pbr = ( (Evtero.Vector2D) (ptls[1]) );
				// Bounds are stored relative to the view, so adding ContentOffset puts them in
				// content coordinates.
				ptl = new Evtero.Vector2D(ptl.X + ((float) (this.ContentOffset.X) ), ptl.Y + ((float) (this.ContentOffset.Y) ));
				pbr = new Evtero.Vector2D(pbr.X + ((float) (this.ContentOffset.X) ), pbr.Y + ((float) (this.ContentOffset.Y) ));
				if (!itemIndex.Equals(((object) (default(global::Evtero.MVC.VisualIndex)) ))) {
					Evtero.Vector2D pos = default(Evtero.Vector2D);
					pos = new Evtero.Vector2D(itemIndex.@VisualRect.@X, itemIndex.@VisualRect.@Y);
					// Example: top-left bound (0,0) and ContentOffset (0,120) give ptl (0,120). An
					// item at (0,80) is above it, so its rectangle moves to (0,120) with its size
					// kept, and sticked becomes true. Both coordinates are replaced, not only the
					// one out of range.
					if (((double) (pos.X) ) < ((double) (ptl.X) ) || ((double) (pos.Y) ) < ((double) (ptl.Y) )) {
						itemIndex.@VisualRect = ( (global::Evtero.RectangleF) (new Evtero.RectangleF(((float) (ptl.X) ), ((float) (ptl.Y) ), ((float) (itemIndex.@VisualRect.@Width) ), ((float) (itemIndex.@VisualRect.@Height) ))) );
						isCreated = true;
					}
					else if (((double) (pos.X) ) > ((double) (pbr.X) ) || ((double) (pos.Y) ) > ((double) (pbr.Y) )) {
						itemIndex.@VisualRect = ( (global::Evtero.RectangleF) (new Evtero.RectangleF(((float) (pbr.X) ), ((float) (pbr.Y) ), ((float) (itemIndex.@VisualRect.@Width) ), ((float) (itemIndex.@VisualRect.@Height) ))) );
						isCreated = true;
					}
					
					// An item already inside both bounds is written back unchanged and counts as
					// not sticked.
					i[_g - 1] = itemIndex;
				}
				else {
					// A sticky item missing from the visible set is added with a computed
					// rectangle and always counts as sticked.
					Evtero.RectangleF trect = this.visualRectForStickyIndex(stickyIndex);
					itemIndex = new Evtero.MVC.VisualIndex(stickyIndex, trect);
					i.Add(itemIndex);
					isCreated = true;
				}
				
				momo.widgets.StickyItemModel stickyModel = this.get_dataModel().Data(stickyIndex) as momo.widgets.StickyItemModel;
				if (stickyModel != null) {
					stickyModel.sticked = isCreated;
				}
			}
			
			return i;
		}
		
		public virtual Evtero.RectangleF visualRectForStickyIndex(Evtero.MVC.Index si) {
			// The integer offsets go to _rowsInfo.Element and _columnsInfo.Element, and the
			// returned row and column are compared with the sticky index to pick a bound.
			int frowInt = ((int) (this.ContentOffset.Y) );
			int trowInt = this._rowsInfo.Element(frowInt);
			int fcolumnInt = ((int) (this.ContentOffset.X) );
			int tcolumnInt = this._columnsInfo.Element(fcolumnInt);
			Evtero.MVC.Index newIndex = new Evtero.MVC.Index(trowInt, tcolumnInt);
			int width = this._columnsInfo.GetSize(si.@Column);
			int height = this._rowsInfo.GetSize(si.@Row);
			float x = ((float) (this.ContentOffset.X) );
			float y = ((float) (this.ContentOffset.Y) );
			// If the returned row or column is past the sticky one, the top-left bound is added to
			// the offset; otherwise, if it is before, the bottom-right bound is added. When both
			// match, only the offset is used. The size is always the sticky cell's own.
			if ((newIndex.@Row > si.@Row) || (newIndex.@Column > si.@Column)) {
				Evtero.Vector2D pos = ((Array<Evtero.Vector2D>) (Array<object>.__hx_cast<Evtero.Vector2D>(((Array) (this._stickyItems.get(si).@value) ))) )[0];
				x += pos.X;
				y += pos.Y;
			}
			else if ((newIndex.@Row < si.@Row) || (newIndex.@Column < si.@Column)) {
				Evtero.Vector2D pos = ((Array<Evtero.Vector2D>) (Array<object>.__hx_cast<Evtero.Vector2D>(((Array) (this._stickyItems.get(si).@value) ))) )[1];
				x += pos.X;
				y += pos.Y;
			}
			
			return new Evtero.RectangleF(((float) (x) ), ((float) (y) ), ((float) (width) ), ((float) (height) ));
		}
		
		
		protected override void OnPointTouch(Evtero.Vector2D point) {
			// Touches are resolved through indexInPoint, so pinned items take the hit; invalid
			// indexes are ignored.
			Evtero.MVC.Index index = this.indexInPoint(point);
			if (index.@IsValid) {
				this.doIndexTouch(index);
			}
			
		}
		
		protected override void OnPointTouchUp(Evtero.Vector2D point) {
			Evtero.MVC.Index index = this.indexInPoint(point);
			if (index.@IsValid) {
				this.doIndexTouchUp(index);
			}
			
		}
		
		/// <summary>
		/// point is in view coordinates, so pinned rectangles are shifted back by ContentOffset and
		/// tested with inclusive edges; when several overlap, the last one iterated wins. Otherwise
		/// the cell under point plus ContentOffset is used, and with no data model the result stays
		/// (-1, -1).
		/// </summary>
		public virtual Evtero.MVC.Index indexInPoint(Evtero.Vector2D point) {
			Evtero.MVC.Index index = new Evtero.MVC.Index(- 1, - 1);
			bool _hx_continue = false;
			object stickyIterator = this._stickyItems.keys();
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(stickyIterator, "hasNext", 407283053, ((Array) (null) )))) {
				Evtero.MVC.Index stickyIndex = ((Evtero.MVC.Index) (global::haxe.lang.Runtime.callField(stickyIterator, "next", 1224901875, ((Array) (null) ))) );
				momo.widgets.StickyItemModel itemModel = this.get_dataModel().Data(stickyIndex) as momo.widgets.StickyItemModel;
				if (itemModel != null && itemModel.sticked) {
					Evtero.RectangleF srect = this.visualRectForStickyIndex(stickyIndex);
					Evtero.Vector2D sptl = ( (Evtero.Vector2D) (new Evtero.Vector2D(((float) (( ( (double) (srect.X) ) ) - ((double) (this.ContentOffset.X) )) ), ((float) (( ( (double) (srect.Y) ) ) - ((double) (this.ContentOffset.Y) )) ))) );
					Evtero.Vector2D spbr = ( (Evtero.Vector2D) (new Evtero.Vector2D(((float) (( ( (double) (srect.X + srect.Width) ) ) - ((double) (this.ContentOffset.X) )) ), ((float) (( ( (double) (srect.Y + srect.Height) ) ) - ((double) (this.ContentOffset.Y) )) ))) );
					if ((((((double) (sptl.X) ) <= ((double) (point.X) )) && (((double) (sptl.Y) ) <= ((double) (point.Y) ))) && (((double) (spbr.X) ) >= ((double) (point.X) ))) && (((double) (spbr.Y) ) >= ((double) (point.Y) ))) {
						index = new Evtero.MVC.Index(stickyIndex.@Row, stickyIndex.@Column, ((Evtero.MVC.IDataModel) (this.get_dataModel()) ));
						_hx_continue = true;
					}
					
				}
				
			}
			
			if (!_hx_continue) {
				int column = this.columnAt(((int) (point.X + ((float) (this.ContentOffset.X) )) ));
				int row = this.rowAt(((int) (point.Y + ((float) (this.ContentOffset.Y) )) ));
				if (((object) (this.get_dataModel()) ) != null) {
					index = new Evtero.MVC.Index(row, column, this.get_dataModel());
				}
				
			}
			
			return index;
		}
		
		
		/// <summary>
		/// Maps a cell index to a two-element Vector2D array: [0] the top-left bound, [1] the
		/// bottom-right bound.
		/// </summary>
		public global::haxe.ds.ObjectMap<Evtero.MVC.Index, object> _stickyItems;
	}
	
}
