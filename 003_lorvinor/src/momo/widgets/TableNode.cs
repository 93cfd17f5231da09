/*
 * Shows a table model as a scroll area whose content holds only the item views of cells in the
 * viewport. Two Section objects hold row and column sizes: updateGeometry sizes them from the
 * model and sets ContentSize, and visibleIndexes turns the scroll offset into cells. updateContent
 * compares those cells with the contexts kept in a TableNodeItems list, and it reuses, creates or
 * caches views. Scrolling, model changes, size changes and setter calls all end in these two
 * steps, and touches are mapped to cells and sent out on the indexTouch and indexTouchUp signals.
 */
namespace momo.widgets {
	/// <summary>
	/// A scrolling table of rows and columns whose cells are item views made by the data binding
	/// from the model's data. Only the visible cells have views; scrolling takes the views of the
	/// cells that leave and makes those of the cells that come in. Rows and columns take the
	/// default sizes unless set one by one; with SizeMode.Automatic each shown item sets its own
	/// row height and column width, with SizeMode.FixedItemSize every cell keeps the default size.
	/// </summary>
	public class TableNode : global::Evtero.Scene.V3.Widgets.ScrollAreaNode {
		/// <summary>
		/// A null binding is allowed, and updateContent then does nothing. The binding's size event
		/// and Scroll are subscribed here; Dispose drops the binding subscription.
		/// </summary>
		public TableNode(global::Evtero.Game game, global::Evtero.MVC.IDataViewBinding binding) : base(game, global::Evtero.Size.Empty) {
			this._rowsInfo = new global::Evtero.Utils.Section();
			this._columnsInfo = new global::Evtero.Utils.Section();
			this._currentList = new global::momo.widgets.TableNodeItems();
			this._sizeMode = global::Evtero.Scene.SizeMode.Fixed;
			this.indexTouch = global::momo.signals._Signal1.Signal1_Impl_._new<global::Evtero.MVC.Index>();
			this.indexTouchUp = global::momo.signals._Signal1.Signal1_Impl_._new<global::Evtero.MVC.Index>();
			this._binding = binding;
			if (( this._binding != null )) {
				this._binding.ItemSizeChanged += this.onItemSizeChanged;
			}
			
			this.Scroll += this.onScroll;
		}
		
		
		public global::Evtero.MVC.IDataViewBinding _binding;
		
		public global::Evtero.MVC.AbstractTableModel _dataModel;
		
		public global::Evtero.Scene.SizeMode _sizeMode;
		
		public global::Evtero.Utils.Section _rowsInfo;
		
		public global::Evtero.Utils.Section _columnsInfo;
		
		public global::momo.widgets.TableNodeItems _currentList;
		
		public global::momo.signals.SignalBase1<global::Evtero.MVC.Index> indexTouch;
		
		public global::momo.signals.SignalBase1<global::Evtero.MVC.Index> indexTouchUp;
		
		public virtual global::Evtero.MVC.AbstractTableModel get_dataModel() {
			return this._dataModel;
		}
		
		
		/// <summary>
		/// A model that is not a table (or null) empties the table.
		/// </summary>
		public virtual void set_dataModel(global::Evtero.MVC.AbstractModel model) {
			// The old model is unhooked before the swap so its later changes no longer rebuild
			// this table.
			if (( this._dataModel != null )) {
				this._dataModel.DataChanged -= this.onDataChanged;
			}
			
			this._dataModel = ((object) (model) ) as global::Evtero.MVC.AbstractTableModel;
			if (( this._dataModel != null )) {
				this._dataModel.DataChanged += this.onDataChanged;
			}
			
			// Views of the old model's cells go back to the binding before the sections are
			// resized for the new one.
			this.flushItems();
			this.updateGeometry();
			this.updateContent(true);
		}
		
		
		public virtual global::Evtero.Scene.SizeMode get_sizeMode() {
			return this._sizeMode;
		}
		
		
		public virtual void set_sizeMode(global::Evtero.Scene.SizeMode mode) {
			this._sizeMode = mode;
			this.updateGeometry();
			this.updateContent(true);
		}
		
		
		public virtual int get_defaultRowHeight() {
			return this._rowsInfo.DefaultSize;
		}
		
		
		public virtual void set_defaultRowHeight(int height) {
			this._rowsInfo.DefaultSize = height;
			// Only geometry is updated here, not content, so views already shown keep their places
			// until the next scroll or rebuild.
			this._rowsInfo.Reset();
			this.updateGeometry();
		}
		
		
		public virtual int get_defaultColumnWidth() {
			return this._columnsInfo.DefaultSize;
		}
		
		
		public virtual void set_defaultColumnWidth(int width) {
			this._columnsInfo.DefaultSize = width;
			this._columnsInfo.Reset();
			this.updateGeometry();
		}
		
		
		public virtual void setRowHeight(int row, int height) {
			// In FixedItemSize mode a per-row height is ignored, as updateGeometry resets the
			// sections in that mode anyway.
			if (( this._sizeMode != global::Evtero.Scene.SizeMode.FixedItemSize )) {
				this._rowsInfo.SetSize(row, height);
				this.updateGeometry();
				this.updateContent(true);
			}
			
		}
		
		
		/// <summary>
		/// The cell's rectangle in content coordinates.
		/// </summary>
		public virtual global::Evtero.RectangleF visualRectByIndex(global::Evtero.MVC.Index index) {
			// Offsets below zero are clamped to 0; the size comes straight from the section.
			return new global::Evtero.RectangleF(((float) (global::System.Math.Max(0, this._columnsInfo.Offset(index.Column))) ), ((float) (global::System.Math.Max(0, this._rowsInfo.Offset(index.Row))) ), ((float) (this._columnsInfo.GetSize(index.Column)) ), ((float) (this._rowsInfo.GetSize(index.Row)) ));
		}
		
		
		/// <summary>
		/// The cells that cross the viewport at the current scroll offset.
		/// </summary>
		public virtual global::System.Collections.Generic.List<global::Evtero.MVC.VisualIndex> visibleIndexes() {
			global::System.Collections.Generic.List<global::Evtero.MVC.VisualIndex> result = new global::System.Collections.Generic.List<global::Evtero.MVC.VisualIndex>();
			if (( this._dataModel == null )) {
				return result;
			}
			
			global::Evtero.Vector2D offset = this.ContentOffset;
			global::Evtero.Size viewport = this.ViewportSize;
			// Negative offsets, as when over-scrolling past the top or left, count as 0. The last
			// row and column are clamped to Count - 1, so with 10 rows lastRow is at most 9. With
			// no rows it is at most -1 and the loops add nothing.
			int firstRow = global::System.Math.Max(0, this._rowsInfo.Element(((int) (global::System.Math.Max(0f, offset.Y)) )));
			int lastRow = global::System.Math.Min(( this._rowsInfo.Count - 1 ), this._rowsInfo.Element(((int) (( global::System.Math.Max(0f, offset.Y) + viewport.Height )) )));
			int firstColumn = global::System.Math.Max(0, this._columnsInfo.Element(((int) (global::System.Math.Max(0f, offset.X)) )));
			int lastColumn = global::System.Math.Min(( this._columnsInfo.Count - 1 ), this._columnsInfo.Element(((int) (( global::System.Math.Max(0f, offset.X) + viewport.Width )) )));
			for (int row = firstRow; row <= lastRow; row++) {
				for (int column = firstColumn; column <= lastColumn; column++) {
					global::Evtero.MVC.Index index = new global::Evtero.MVC.Index(row, column);
					result.Add(new global::Evtero.MVC.VisualIndex(index, this.visualRectByIndex(index)));
				}
				
			}
			
			return result;
		}
		
		
		public virtual int columnAt(int x) {
			return this._columnsInfo.Element(x);
		}
		
		
		public virtual int rowAt(int y) {
			return this._rowsInfo.Element(y);
		}
		
		
		/// <summary>
		/// The cell under a point given in viewport coordinates; invalid when there is none.
		/// </summary>
		public virtual global::Evtero.MVC.Index cellInPoint(global::Evtero.Vector2D point) {
			if (( this._dataModel == null )) {
				return new global::Evtero.MVC.Index(-1, -1);
			}
			
			// The point is in viewport coordinates, so the scroll offset is added to get content
			// coordinates before the sections look up the row and column.
			int row = this._rowsInfo.Element(((int) (( point.Y + this.ContentOffset.Y )) ));
			int column = this._columnsInfo.Element(((int) (( point.X + this.ContentOffset.X )) ));
			// Anything negative or beyond the section counts gives (-1, -1), the same as having no
			// model.
			if (( ( row < 0 ) || ( column < 0 ) || ( row >= this._rowsInfo.Count ) || ( column >= this._columnsInfo.Count ) )) {
				return new global::Evtero.MVC.Index(-1, -1);
			}
			
			return new global::Evtero.MVC.Index(row, column, this._dataModel);
		}
		
		
		protected override void OnPointTouch(global::Evtero.Vector2D point) {
			global::Evtero.MVC.Index index = this.cellInPoint(point);
			// Only touches that land on a cell reach the signals.
			if (index.IsValid) {
				this.doIndexTouch(index);
			}
			
		}
		
		
		protected override void OnPointTouchUp(global::Evtero.Vector2D point) {
			global::Evtero.MVC.Index index = this.cellInPoint(point);
			if (index.IsValid) {
				this.doIndexTouchUp(index);
			}
			
		}
		
		
		public virtual void doIndexTouch(global::Evtero.MVC.Index index) {
			this.indexTouch.emit(index);
		}
		
		
		public virtual void doIndexTouchUp(global::Evtero.MVC.Index index) {
			this.indexTouchUp.emit(index);
		}
		
		
		protected override void OnInitialize() {
			base.OnInitialize();
			// updateContent does nothing before IsInitialized is true, so the first views are made
			// here.
			this.updateGeometry();
			this.updateContent(true);
		}
		
		
		/// <summary>
		/// Sizes the rows and columns to the model and the content to their sum.
		/// </summary>
		public virtual void updateGeometry() {
			// A null model gives zero rows and columns, so the content size becomes zero.
			int rows = ( (( this._dataModel == null )) ? (0) : (this._dataModel.RowsCount) );
			int columns = ( (( this._dataModel == null )) ? (0) : (this._dataModel.ColumnsCount) );
			this._rowsInfo.Count = rows;
			this._columnsInfo.Count = columns;
			// FixedItemSize resets both sections on every geometry update; this is the same call
			// the default-size setters make after changing a default.
			if (( this._sizeMode == global::Evtero.Scene.SizeMode.FixedItemSize )) {
				this._rowsInfo.Reset();
				this._columnsInfo.Reset();
			}
			
			this.ContentSize = new global::Evtero.Size(this._columnsInfo.Length(), this._rowsInfo.Length());
		}
		
		
		/// <summary>
		/// Keeps the views of cells still visible (moving them when setNewPositions), makes views for
		/// the cells that came in and gives back to the binding those of the cells that left.
		/// </summary>
		public virtual void updateContent(bool setNewPositions) {
			if (( ( this._dataModel == null ) || ( this._binding == null ) || ( ! (this.IsInitialized) ) )) {
				return;
			}
			
			global::System.Collections.Generic.List<global::Evtero.MVC.VisualIndex> visible = this.visibleIndexes();
			// previous is a copy, and each match below is removed from it, so whatever is left
			// afterwards belongs to cells that scrolled out.
			global::System.Collections.Generic.List<global::Evtero.MVC.ScrollItemContext> previous = this._currentList.toList();
			global::momo.widgets.TableNodeItems current = new global::momo.widgets.TableNodeItems();
			bool sizeChanged = false;
			for (int i = 0; i < visible.Count; i++) {
				global::Evtero.MVC.VisualIndex viewed = visible[i];
				global::Evtero.MVC.ScrollItemContext context = null;
				// Cells are matched by row and column with a linear scan, so each update costs
				// visible times previous comparisons.
				for (int j = 0; j < previous.Count; j++) {
					if (( ( previous[j].Index.Row == viewed.Index.Row ) && ( previous[j].Index.Column == viewed.Index.Column ) )) {
						context = previous[j];
						previous.RemoveAt(j);
						break;
					}
					
				}
				
				bool created = ( context == null );
				if (created) {
					context = this._binding.CreateItemContext(viewed.Index, this._dataModel.Data(viewed.Index));
					// When the binding gives no scroll item, the cell is skipped and not kept in
					// current.
					if (( context.ScrollItem == null )) {
						continue;
					}
					
					context.SetOrder(this._dataModel.OrderRole(viewed.Index));
					this.addItemViews(context.ScrollItem);
					if (( this._sizeMode == global::Evtero.Scene.SizeMode.Automatic )) {
						// setCellSize is called first so it always runs, even when sizeChanged is
						// already true; the result only says whether any cell changed.
						sizeChanged = ( this.setCellSize(viewed.Index, context.ScrollItem.ItemSize) || sizeChanged );
					}
					
				}
				
				// New views are always placed; reused ones move only when setNewPositions is true.
				if (( ( created || setNewPositions ) && ( context.ScrollItem != null ) )) {
					this.placeItemViews(context.ScrollItem, viewed.VisualRect);
				}
				
				current.add(context);
			}
			
			// Contexts left over are out of view: their views leave the content and the contexts
			// go back to the binding.
			for (int k = 0; k < previous.Count; k++) {
				this.removeItemViews(previous[k]);
			}
			
			this._currentList = current;
			// ContentSize is recomputed only when an automatic cell size differed from the
			// section's value.
			if (sizeChanged) {
				this.ContentSize = new global::Evtero.Size(this._columnsInfo.Length(), this._rowsInfo.Length());
			}
			
		}
		
		
		public virtual bool setCellSize(global::Evtero.MVC.Index index, global::Evtero.Size size) {
			// The change is checked before the sizes are written: a row 40 high whose item reports
			// 50 gives true.
			bool changed = ( ( this._rowsInfo.GetSize(index.Row) != size.Height ) || ( this._columnsInfo.GetSize(index.Column) != size.Width ) );
			this._rowsInfo.SetSize(index.Row, size.Height);
			this._columnsInfo.SetSize(index.Column, size.Width);
			return changed;
		}
		
		
		public virtual void addItemViews(global::Evtero.MVC.IScrollItem item) {
			for (int i = 0; i < item.Views.Count; i++) {
				// Views go into ContentView so they move with the scrolled content.
				this.ContentView.AddChild(((global::Evtero.Scene.V3.AbstractNode) (item.Views[i]) ));
			}
			
		}
		
		
		public virtual void placeItemViews(global::Evtero.MVC.IScrollItem item, global::Evtero.RectangleF rect) {
			// Only the rectangle's corner is used; the views are not resized to it.
			for (int i = 0; i < item.Views.Count; i++) {
				((global::Evtero.Scene.V3.AbstractNode) (item.Views[i]) ).TransformModel.Position = new global::Evtero.Vector2D(rect.X, rect.Y);
			}
			
		}
		
		
		public virtual void removeItemViews(global::Evtero.MVC.ScrollItemContext context) {
			if (( context.ScrollItem != null )) {
				for (int i = 0; i < context.ScrollItem.Views.Count; i++) {
					// Views are removed with Remove, not Dispose, and the context is then handed
					// to CacheItemContext.
					this.ContentView.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (context.ScrollItem.Views[i]) ), global::Evtero.Components.ComponentRemoveMode.Remove);
				}
				
			}
			
			if (( this._binding != null )) {
				this._binding.CacheItemContext(context);
			}
			
		}
		
		
		public virtual void flushItems() {
			global::System.Collections.Generic.List<global::Evtero.MVC.ScrollItemContext> items = this._currentList.toList();
			for (int i = 0; i < items.Count; i++) {
				this.removeItemViews(items[i]);
			}
			
			this._currentList = new global::momo.widgets.TableNodeItems();
		}
		
		
		/// <summary>
		/// Every scroll reruns the visible-cell comparison and moves all kept views to their
		/// rectangles.
		/// </summary>
		public virtual void onScroll(global::Evtero.Vector2D offset) {
			this.updateContent(true);
		}
		
		
		/// <summary>
		/// A change in the model rebuilds the shown cells: rows may have come or gone.
		/// </summary>
		public virtual void onDataChanged(global::Evtero.MVC.Index leftTop, global::Evtero.MVC.Index rightBottom, int role) {
			// Every shown view is returned to the binding and made again, whatever range or role
			// the event names.
			this.flushItems();
			this.updateGeometry();
			this.updateContent(true);
		}
		
		
		public virtual void onItemSizeChanged(global::Evtero.MVC.IScrollItem item, global::Evtero.Size size) {
			// Only Automatic mode follows item sizes; in other modes the event is ignored.
			if (( this._sizeMode != global::Evtero.Scene.SizeMode.Automatic )) {
				return;
			}
			
			global::System.Collections.Generic.List<global::Evtero.MVC.ScrollItemContext> items = this._currentList.toList();
			for (int i = 0; i < items.Count; i++) {
				// The item is found by reference among shown contexts; a size equal to the
				// section's changes nothing.
				if (( items[i].ScrollItem == item )) {
					if (this.setCellSize(items[i].Index, size)) {
						this.ContentSize = new global::Evtero.Size(this._columnsInfo.Length(), this._rowsInfo.Length());
						this.updateContent(true);
					}
					
					break;
				}
				
			}
			
		}
		
		
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Items are flushed while the binding is still alive, because removeItemViews
				// hands each context to CacheItemContext before the binding is disposed below.
				this.flushItems();
				if (( this._dataModel != null )) {
					this._dataModel.DataChanged -= this.onDataChanged;
				}
				
				if (( this._binding != null )) {
					this._binding.ItemSizeChanged -= this.onItemSizeChanged;
					this._binding.Dispose();
				}
				
			}
			
			base.Dispose(disposing);
		}
		
		
	}
	
	
	/// <summary>
	/// The table's shown item contexts as a linked list: h is the first cell, each cell holds
	/// [context, next cell].
	/// </summary>
	public class TableNodeItems {
		public TableNodeItems() {
		}
		
		
		/// <summary>
		/// Head of the list; null when empty.
		/// </summary>
		public global::Array h;
		
		/// <summary>
		/// Tail cell, so add appends without walking the list.
		/// </summary>
		public global::Array q;
		
		public virtual void add(global::Evtero.MVC.ScrollItemContext item) {
			global::Array cell = new global::Array<object>(new object[]{item, null});
			if (( this.h == null )) {
				this.h = cell;
			}
			else {
				// The old tail is linked to the new cell before q moves on, keeping the list in
				// insertion order.
				this.q[1] = cell;
			}
			
			this.q = cell;
		}
		
		
		public virtual global::System.Collections.Generic.List<global::Evtero.MVC.ScrollItemContext> toList() {
			global::System.Collections.Generic.List<global::Evtero.MVC.ScrollItemContext> result = new global::System.Collections.Generic.List<global::Evtero.MVC.ScrollItemContext>();
			global::Array node = this.h;
			// toList walks from h following slot 1 until null, so contexts come back in the order
			// they were added.
			while (( node != null )) {
				result.Add(((global::Evtero.MVC.ScrollItemContext) (node[0]) ));
				node = ((global::Array) (node[1]) );
			}
			
			return result;
		}
		
		
	}
}
