/*
 * Extends DataViewBinding with four maps keyed by class name through Type.getClassName. They map a
 * data type to its view type, a view type to its factory, a data type's runtime class to a bind
 * callback, and a data type to a cached size hint. DataTypeToItemType resolves a view type,
 * CreateItemByType builds a view with the factory registered for it, and SetDataInternal passes
 * data to the bind callback for its class. SizeHint measures an item once per data type and
 * afterwards answers from the cache.
 */
using System;
namespace sydenor.common.ui.modelview {
	public class DataViewBindingEx : global::Evtero.MVC.DataViewBinding {
		public DataViewBindingEx() {
			// All four maps start empty here, so any lookup before registration finds no entry
			// rather than a null map.
			this._sizeHints = new global::momo.utils.ClassMap<object, global::Evtero.Size>();
			this._dataViewBinding = new global::momo.utils.ClassMap<object, object>();
			this._viewFactory = new global::momo.utils.ClassMap<object, object>();
			this._dataTypeToViewType = new global::momo.utils.ClassMap<object, object>();
		}
		
		
		 public global::momo.utils.ClassMap<object,object> _dataTypeToViewType;
		
		 public global::momo.utils.ClassMap<object,object> _viewFactory;
		
		 public global::momo.utils.ClassMap<object,object> _dataViewBinding;
		
		 /// <summary>
		 /// The factory is stored under the view type's class name and wrapped, so each call casts
		 /// its product to TViewType.
		 /// </summary>
		 public virtual void registerViewFactory<TViewType>(global::System.Type viewType, haxe.lang.Function viewFactoryFunc) {
			this._viewFactory.h.set(global::Type.getClassName(viewType), ((haxe.lang.Function) (new sydenor.common.ui.modelview.DataViewBindingEx_registerViewFactory_43__Fun<TViewType>(viewFactoryFunc)) ));
		}
		
		
		 public global::momo.utils.ClassMap<object,global::Evtero.Size> _sizeHints;
		
		 /// <summary>
		 /// A null data type yields Size.Empty. The first call for a data type builds an item
		 /// context, reads ItemSize dynamically, caches that size and hands the context to
		 /// CacheItemContext for reuse. Later calls return the cached size.
		 /// </summary>
		 public override global::Evtero.Size SizeHint(global::Evtero.MVC.Index index, global::System.Type __temp_dataType385) {
			global::System.Type dataType = __temp_dataType385;
			if (( dataType != default(global::System.Type) )) {
				global::Evtero.Size size = default(global::Evtero.Size);
				size = this._sizeHints.h.get(global::Type.getClassName(dataType)).value;
				// default(Size) is treated as "not cached". An item whose measured size equals
				// default(Size) is therefore measured again on every call.
				if (!size.Equals(default(global::Evtero.Size))) {
					return size;
				}
				else {
					global::Evtero.MVC.ScrollItemContext context = default(global::Evtero.MVC.ScrollItemContext);
					global::System.Type itemType = default(global::System.Type);
					itemType = this.DataTypeToItemType(dataType, index);
					context = this.CreateContextByType(itemType, index);
					size = ((global::Evtero.Size) (haxe.lang.Runtime.callField(context.ScrollItem, "get_ItemSize", 941328285, default(global::Array))) );
					this._sizeHints.h.set(global::Type.getClassName(dataType), size);
					this.CacheItemContext(context);
					return size;
				}
				
			}
			return global::Evtero.Size.Empty;
		}
		
		
		/// <summary>
		/// Returns null for a null type, or when no view type is registered under that type's class
		/// name.
		/// </summary>
		protected override global::System.Type DataTypeToItemType(global::System.Type type, global::Evtero.MVC.Index index) {
			if (global::haxe.lang.Runtime.typeEq(type, default(global::System.Type))) {
				return default(global::System.Type);
			}
			global::System.Type itemType = ((global::System.Type) (this._dataTypeToViewType.h.get(global::Type.getClassName(type)).value) );
			bool bind = global::haxe.lang.Runtime.typeEq(itemType, default(global::System.Type));
			if (bind) {
				return default(global::System.Type);
			}
			return itemType;
		}
		
		
		/// <summary>
		/// Looks up the factory by the view type's class name, then calls it and casts the result
		/// to IScrollItem. Returns null when nothing is registered.
		/// </summary>
		protected override global::Evtero.MVC.IScrollItem CreateItemByType(global::System.Type type) {
			haxe.lang.Function factory = ((haxe.lang.Function) (this._viewFactory.h.get(global::Type.getClassName(type)).value) );
			if (( factory != null )) {
				global::Evtero.MVC.IScrollItem scrollItem = ((global::Evtero.MVC.IScrollItem) (((haxe.lang.Function) (factory) ).__hx_invoke0_o()) );
				return scrollItem;
			}
			return default(global::Evtero.MVC.IScrollItem);
		}
		
		
		protected override void SetDataInternal(global::Evtero.MVC.IScrollItem so, global::Evtero.MVC.Index index, object data, int role) {
			// The key is the runtime class of data, not a declared type, so a subclass needs its
			// own registration.
			global::System.Type type = global::Type.getClass<object>(data);
			haxe.lang.Function bind = ((haxe.lang.Function) (this._dataViewBinding.h.get(global::Type.getClassName(((global::System.Type) (type) ))).value) );
			if (( bind != null )) {
				// The callback takes three arguments. The float slots are filler except the third,
				// which carries role, and the third dynamic slot is undefined so the callee reads
				// role from the float slot. With no callback registered, the item is left
				// unchanged.
				bind.__hx_invoke3_o(((double) (0) ), so, ((double) (0) ), data, ((double) (role) ), haxe.lang.Runtime.undefined);
			}
			
		}
		
	}
}
