/*
 * Exposes the payment item array to the table widget as one row with one column per item. For five
 * items, ColumnsCount is 5, and Data(Index(0, 3)) returns the fourth item.
 */
using System;
using haxe.lang;

namespace lorvinor.presenters {
    public class PaymentItemTableModel : global::Evtero.MVC.AbstractTableModel {
        public Array _models;
        public PaymentItemTableModel(Array items) {
            this._models = items;
        }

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

        /// <summary>
        /// Only the column is used; the row is ignored, since there is only ever row 0.
        /// </summary>
        public override object Data(global::Evtero.MVC.Index index) {
            return this._models[index.Column];
        }

        private int _get_RowsCount() {
            return 1;
        }

        private int _get_ColumnsCount() {
            // The length is read through the dynamic runtime field lookup and truncated to int.
            return ( (int) ( global::haxe.lang.Runtime.getField_f(( (object) (this._models) ), "length", 520590566, true) ) );
        }
    }
}
