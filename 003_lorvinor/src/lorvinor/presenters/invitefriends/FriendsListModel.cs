/*
 * Lays a flat array of items out as a two-column table for the list widget, mapping each cell back
 * to one array slot.
 */
using System;

namespace lorvinor.presenters.invitefriends {
	public class FriendsListModel : global::Evtero.MVC.AbstractTableModel {
		public FriendsListModel(global::Array items) {
			unchecked {
				this._models = items;
			}
			
		}
		
		
		public global::Array _models;
		
		public override int RowsCount {
			get {
				return this._get_RowsCount();
			}
		}
		
		public override int ColumnsCount {
			get {
				return this._get_ColumnsCount();
			}
		}
		
		public override object Data(global::Evtero.MVC.Index index) {
			// Row-major mapping: row 2, column 1 reads item 2*2+1 = 5.
			return this._models[unchecked(( ( index.Row * 2 ) + index.Column ))];
		}
		
		
		private int _get_RowsCount() {
			// Rounds up so an odd count gets a final row: 5 items give ceil(2.5) = 3 rows, and an
			// empty array gives 0.
			double a = global::System.Math.Ceiling(unchecked(( ((double) (((int) (global::haxe.lang.Runtime.getField_f(this._models, "length", 520590566, true)) ))) / ((double) (2) ) )));
			return ((int) (a) );
		}
		
		
		private int _get_ColumnsCount() {
			return 2;
		}
		
	}
}
