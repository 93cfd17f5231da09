namespace lorvinor.presenters {
	/// <summary>
	/// The league table's rows (players and status separators) in one column.
	/// </summary>
	public class LeagueTableModel : global::Evtero.MVC.AbstractTableModel {
		public LeagueTableModel(global::Array items) {
			this._items = items;
		}
		
		
		public global::Array _items;
		
		public override int RowsCount {
			get {
				return ( (( this._items == null )) ? (0) : (this._items.length) );
			}
		}
		
		public override int ColumnsCount {
			get {
				return 1;
			}
		}
		
		public override object Data(global::Evtero.MVC.Index index) {
			return this._items[index.Row];
		}
		
		
		/// <summary>
		/// The row holding the item; an invalid index when the table does not hold it.
		/// </summary>
		public virtual global::Evtero.MVC.Index indexByItemModel(object itemModel) {
			int row = 0;
			while (( row < this.RowsCount )) {
				if (global::haxe.lang.Runtime.eq(this._items[row], itemModel)) {
					return new global::Evtero.MVC.Index(row, 0, this);
				}
				
				row++;
			}
			
			return new global::Evtero.MVC.Index(-1, -1);
		}
		
		
	}
}
