/*
 * Holds the closures used by RoomItemsBinding and the single-column table model that feeds its
 * list. One closure builds EmptyRoomHeaderPresenter views through the binding's UIFactory. The
 * other passes a RoomTableModel to a RoomTablePresenter. RoomsListModel exposes an untyped array
 * as rows, one element per row.
 */
using Autofac;
using Evtero;
using Evtero.Content;
using Evtero.MVC;
using momo;
namespace lorvinor.presenters {
	public class RoomItemsBinding_registers_547__Fun : haxe.lang.Function {
		
		public RoomItemsBinding_registers_547__Fun(lorvinor.presenters.RoomItemsBinding _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			// Builds a fresh presenter on every call through the owning binding's UIFactory.
			return this._g._uiFactory.createAndInitialize<global::lorvinor.presenters.EmptyRoomHeaderPresenter>(typeof(global::lorvinor.presenters.EmptyRoomHeaderPresenter));
		}
		
		
		public lorvinor.presenters.RoomItemsBinding _g;
		
	}
	public class RoomItemsBinding_bind_556__Fun : haxe.lang.Function {
		
		public RoomItemsBinding_bind_556__Fun() : base(3, 0) {
		}
		
		
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			int index = ((__fn_dyn3 == haxe.lang.Runtime.undefined) ? ((int) (__fn_float3) ) : (haxe.lang.Runtime.toInt(__fn_dyn3)));
			object data = ((__fn_dyn2 == haxe.lang.Runtime.undefined) ? ((object) (((double) (__fn_float2) ))) : ((object) (__fn_dyn2) ));
			global::Evtero.MVC.IScrollItem item = ((__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((global::Evtero.MVC.IScrollItem) (((object) (__fn_float1) ))) : ((global::Evtero.MVC.IScrollItem) (__fn_dyn1) ));
			// This is a soft cast, so an item of another presenter type gets no data and raises no
			// exception.
			global::lorvinor.presenters.RoomTablePresenter presenter = ((object) (item) ) as global::lorvinor.presenters.RoomTablePresenter;
			if (((object) (presenter) != null)) {
				// The data is still cast directly, so a matching presenter paired with data that
				// is not a RoomTableModel throws InvalidCastException.
				presenter.setData(( ( global::lorvinor.models.RoomTableModel )data ));
			}
			
			return null;
		}
		
		
		public static lorvinor.presenters.RoomItemsBinding_bind_556__Fun __hx_current;
		
	}
	public class RoomsListModel : global::Evtero.MVC.AbstractTableModel {
		
		public RoomsListModel(global::Array items) {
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
		/// Only the row is used. With one column, every cell in a row maps to the same array
		/// element.
		/// </summary>
		public override object Data(global::Evtero.MVC.Index index) {
			return this._models[index.Row];
		}
		
		
		private int _get_RowsCount() {
			// Reads the length field through the dynamic runtime, because the array is untyped.
			return ((int) (global::haxe.lang.Runtime.getField_f(this._models, "length", 520590566, true)) );
		}
		
		
		private int _get_ColumnsCount() {
			return 1;
		}
		
		
		public global::Array _models;
		
	}
}
