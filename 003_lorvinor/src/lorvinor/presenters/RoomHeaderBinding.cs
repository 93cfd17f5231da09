/*
 * Connects RoomHeaderModel data to RoomHeaderPresenter views through the DataViewBindingEx base.
 * The constructor first records the pairing with bind, keyed by the model's class name. It then
 * registers a factory closure that builds presenters through the injected UIFactory. When a
 * presenter is later paired with a model, the stored three-argument closure casts both and hands
 * the model to the presenter's setData.
 */
using Autofac;
using Evtero;
using Evtero.Content;
using sydenor.common.ui.modelview;
namespace lorvinor.presenters {
	public class RoomHeaderBinding : sydenor.common.ui.modelview.DataViewBindingEx {
		
		public RoomHeaderBinding(sm.shared.UIFactory uiFactory) {
			this._uiFactory = uiFactory;
			// The type pair is recorded before the view factory is registered.
			this.bind<global::lorvinor.models.RoomHeaderModel, global::lorvinor.presenters.RoomHeaderPresenter>(typeof(global::lorvinor.models.RoomHeaderModel), typeof(global::lorvinor.presenters.RoomHeaderPresenter));
			this.registers();
		}
		
		
		public virtual void registers() {
			this.registerViewFactory<global::lorvinor.presenters.RoomHeaderPresenter>(typeof(global::lorvinor.presenters.RoomHeaderPresenter), new lorvinor.presenters.RoomHeaderBinding_registers_599__Fun(this));
		}
		
		
		public virtual void bind<TDataType, TViewType>(global::System.Type dataType, global::System.Type viewType) {
			// Both maps are keyed by Type.getClassName of the data type, so binding a second view
			// to the same data type overwrites the earlier entries.
			this._dataTypeToViewType.h.@set(global::Type.getClassName(dataType), ((object) (viewType) ));
			global::haxe.ds.StringMap<object> bindings = this._dataViewBinding.h;
			string className = global::Type.getClassName(dataType);
			// The closure keeps no state, so one static instance is created on first use and
			// shared by every later bind call.
			if ((lorvinor.presenters.RoomHeaderBinding_bind_608__Fun.__hx_current == null)) {
				lorvinor.presenters.RoomHeaderBinding_bind_608__Fun.__hx_current = new lorvinor.presenters.RoomHeaderBinding_bind_608__Fun();
			}
			bindings.@set(className, ((object) (lorvinor.presenters.RoomHeaderBinding_bind_608__Fun.__hx_current) ));
		}
		
		
		public sm.shared.UIFactory _uiFactory;
		
	}
	public class RoomHeaderBinding_registers_599__Fun : haxe.lang.Function {
		
		public RoomHeaderBinding_registers_599__Fun(lorvinor.presenters.RoomHeaderBinding _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		/// <summary>
		/// Takes no arguments and builds a new presenter on each call through the owning binding's
		/// UIFactory.
		/// </summary>
		public override object __hx_invoke0_o() {
			return this._g._uiFactory.createAndInitialize<global::lorvinor.presenters.RoomHeaderPresenter>(typeof(global::lorvinor.presenters.RoomHeaderPresenter));
		}
		
		
		public lorvinor.presenters.RoomHeaderBinding _g;
		
	}
	public class RoomHeaderBinding_bind_608__Fun : haxe.lang.Function {
		
		public RoomHeaderBinding_bind_608__Fun() : base(3, 0) {
		}
		
		
		public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
			// Each argument arrives as a number/object pair. When the object half is
			// haxe.lang.Runtime.undefined, the value was passed in the numeric half and that half
			// is used instead.
			int index = ((__fn_dyn3 == haxe.lang.Runtime.undefined) ? ((int) (__fn_float3) ) : (haxe.lang.Runtime.toInt(__fn_dyn3)));
			object data = ((__fn_dyn2 == haxe.lang.Runtime.undefined) ? ((object) (((double) (__fn_float2) ))) : ((object) (__fn_dyn2) ));
			global::Evtero.MVC.IScrollItem item = ((__fn_dyn1 == haxe.lang.Runtime.undefined) ? ((global::Evtero.MVC.IScrollItem) (((object) (__fn_float1) ))) : ((global::Evtero.MVC.IScrollItem) (__fn_dyn1) ));
			// These are direct casts, so an item that is not a RoomHeaderPresenter, or data that
			// is not a RoomHeaderModel, raises InvalidCastException.
			global::lorvinor.presenters.RoomHeaderPresenter presenter = ( ( global::lorvinor.presenters.RoomHeaderPresenter )item );
			global::lorvinor.models.RoomHeaderModel roomHeader = ( ( global::lorvinor.models.RoomHeaderModel )data );
			presenter.setData(roomHeader);
			return null;
		}
		
		
		public static lorvinor.presenters.RoomHeaderBinding_bind_608__Fun __hx_current;
		
	}
}
