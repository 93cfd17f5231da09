/*
 * Maps each row model type to the presenter type that displays it and registers factories that
 * build those presenters through the UI factory. The constructor stores the UI factory first, then
 * binds room table models to RoomTablePresenter and room header models to
 * EmptyRoomHeaderPresenter, then registers one factory per presenter type. The factories keep a
 * reference to the binding and read its _uiFactory only when they are invoked.
 */
using sydenor.common.ui.modelview;
using lorvinor.presenters;
using lorvinor.models;
using sm.shared;
using haxe.ds;
using haxe.lang;

namespace lorvinor.presenters
{
	public class RoomItemsBinding : DataViewBindingEx
	{
		public RoomItemsBinding(UIFactory uiFactory) : base()
		{
			this._uiFactory = uiFactory;
			this.bind<RoomTableModel, RoomTablePresenter>(typeof(lorvinor.models.RoomTableModel), typeof(RoomTablePresenter));
			this.bind<RoomHeaderModel, EmptyRoomHeaderPresenter>(typeof(lorvinor.models.RoomHeaderModel), typeof(EmptyRoomHeaderPresenter));
			this.registers();
		}
		
		public virtual void registers()
		{
			RoomItemsBinding binding = this;
			base.registerViewFactory<RoomTablePresenter>(typeof(RoomTablePresenter), new TablePresenterFactory(binding));
			base.registerViewFactory<EmptyRoomHeaderPresenter>(typeof(EmptyRoomHeaderPresenter), new EmptyHeaderPresenterFactory(binding));
		}
		
		/// <summary>
		/// Both maps are keyed by the data type's class name, so binding the same data type again
		/// replaces the earlier view type and binding entry.
		/// </summary>
		public virtual void bind<TDataType, TViewType>(System.Type dataType, System.Type viewType)
		{
			this._dataTypeToViewType.h.@set(Type.getClassName(dataType), (object) viewType);
			StringMap<object> bindings = this._dataViewBinding.h;
			string dataTypeName = Type.getClassName(dataType);
			RoomItemsBinding_bind_556__Fun viewBinding;
			// A single binding-function instance is cached in a static field and reused for every
			// data type and every RoomItemsBinding object.
			if (RoomItemsBinding_bind_556__Fun.__hx_current != null)
			{
				viewBinding = RoomItemsBinding_bind_556__Fun.__hx_current;
			}
			else
			{
				viewBinding = new RoomItemsBinding_bind_556__Fun();
				RoomItemsBinding_bind_556__Fun.__hx_current = viewBinding;
			}
			bindings.@set(dataTypeName, (object) viewBinding);
		}
		
		public UIFactory _uiFactory;
		
		/// <summary>
		/// A zero-argument function that the base class calls whenever it needs a row presenter for
		/// a table model.
		/// </summary>
		private class TablePresenterFactory : Function
		{
			public TablePresenterFactory(RoomItemsBinding binding) : base(0, 0)
			{
				this._binding = binding;
			}
			
			public override object __hx_invoke0_o()
			{
				// Each call creates and initializes a new presenter, so no presenter instance is
				// shared between rows.
				return this._binding._uiFactory.createAndInitialize<RoomTablePresenter>(typeof(RoomTablePresenter));
			}
			
			private readonly RoomItemsBinding _binding;
		}
		
		/// <summary>
		/// Same pattern as TablePresenterFactory, but it builds header presenters for header
		/// models.
		/// </summary>
		private class EmptyHeaderPresenterFactory : Function
		{
			public EmptyHeaderPresenterFactory(RoomItemsBinding binding) : base(0, 0)
			{
				this._binding = binding;
			}
			
			public override object __hx_invoke0_o()
			{
				return this._binding._uiFactory.createAndInitialize<EmptyRoomHeaderPresenter>(typeof(EmptyRoomHeaderPresenter));
			}
			
			private readonly RoomItemsBinding _binding;
		}
	}
}
