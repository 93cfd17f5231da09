/*
 * Binds payment item models to payment item presenters so a list widget can turn each model into a
 * configured view. The constructor registers two things through the inherited tables: a class-name
 * mapping from PaymentItemModel to PaymentItemPresenter, and a factory closure that points at
 * registers(). registers() builds each presenter and hands it the image cache and readiness flag
 * given to this binding. The shared binder function then pushes each model into its presenter
 * through set_paymentItem.
 */
using System;
using haxe.ds;
using haxe.lang;
using Evtero.MVC;
using lorvinor.presenters;
using sydenor.common.network;
using sydenor.common.ui.controls;
using sydenor.common.ui.modelview;
using sm.shared;

namespace lorvinor.presenters {
    public class PaymentItemBinding : global::sydenor.common.ui.modelview.DataViewBindingEx {
        public static object __meta__;
        public global::sm.shared.UIFactory _uiFactory;
        public global::sydenor.common.ui.controls.IWebImageCache _listCache;
        public bool _cacheReady;
        /// <summary>
        /// Builds nested DynamicObject metadata and assigns it to __meta__; the keys are numeric
        /// and are left as they stand.
        /// </summary>
        static PaymentItemBinding() {
            object fieldMeta = null;
            object registersMeta = new DynamicObject(new int[]{1191628933}, new object[1], new int[0], new double[0]);
            fieldMeta = new DynamicObject(new int[]{95}, new object[]{registersMeta}, new int[0], new double[0]);
            __meta__ = new DynamicObject(new int[]{9342585}, new object[]{fieldMeta}, new int[0], new double[0]);
        }
        /// <summary>
        /// All three arguments are stored before bind and registerViewFactory run, because
        /// registers() later reads them for every presenter it creates.
        /// </summary>
        public PaymentItemBinding(global::sm.shared.UIFactory uiFactory, global::sydenor.common.ui.controls.IWebImageCache listCache, bool cacheReady) {
            this._uiFactory = uiFactory;
            this._listCache = listCache;
            this._cacheReady = cacheReady;
            this.bind<global::lorvinor.models.PaymentItemModel, global::lorvinor.presenters.PaymentItemPresenter>(typeof(global::lorvinor.models.PaymentItemModel), typeof(global::lorvinor.presenters.PaymentItemPresenter));
            // The closure names the method "registers", so renaming registers() without updating
            // this string breaks view creation.
            this.registerViewFactory<global::lorvinor.presenters.PaymentItemPresenter>(typeof(global::lorvinor.presenters.PaymentItemPresenter), ((Function) (new global::haxe.lang.Closure(this, "registers", 991031472)) ));
        }

        /// <summary>
        /// Every call creates a new presenter through the UI factory. It calls setupWebImage before
        /// returning, so the presenter has its background image object before any model reaches
        /// set_paymentItem.
        /// </summary>
        public virtual global::lorvinor.presenters.PaymentItemPresenter registers() {
            global::lorvinor.presenters.PaymentItemPresenter presenter = this._uiFactory.createAndInitialize<global::lorvinor.presenters.PaymentItemPresenter>(typeof(global::lorvinor.presenters.PaymentItemPresenter));
            presenter.setupWebImage(this._listCache, this._cacheReady);
            return presenter;
        }

        /// <summary>
        /// Both tables are keyed by the data type's class name, so binding the same data type again
        /// overwrites the earlier view type and binder.
        /// </summary>
        public virtual void bind<TDataType, TViewType>(System.Type dataType, System.Type viewType) {
            this._dataTypeToViewType.h.set(Type.getClassName(dataType), ( (object) (viewType) ));
            // The binder lives in a static field, so one instance is created on the first bind and
            // then shared by every PaymentItemBinding.
            global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun binder = default(global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun);
            if (( global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun.__hx_current != null )) {
                binder = global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun.__hx_current;
            }
            else {
                binder = new global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun();
                global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun.__hx_current = binder;
            }

            this._dataViewBinding.h.set(Type.getClassName(dataType), ((object) (binder) ));
        }
    }

    public class PaymentItemBinding_bind_288__Fun : Function {
        /// <summary>
        /// Starts null and is filled lazily by bind; it holds no per-binding state.
        /// </summary>
        public static global::lorvinor.presenters.PaymentItemBinding_bind_288__Fun __hx_current;
        public PaymentItemBinding_bind_288__Fun() : base(3, 0) {
        }

        /// <summary>
        /// The arguments arrive either as a dynamic value or as a float. When the dynamic slot is
        /// undefined, the float is used instead. The first argument is the view and the second is
        /// the data; the third, the role, is not read.
        /// </summary>
        public override object __hx_invoke3_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3) {
            object data = ( ( __fn_dyn2 == global::haxe.lang.Runtime.undefined ) ? ( ((object) (__fn_float2) ) ) : ( __fn_dyn2 ) );
            global::Evtero.MVC.IScrollItem view = ( ( __fn_dyn1 == global::haxe.lang.Runtime.undefined ) ? ( ((global::Evtero.MVC.IScrollItem) (((object) (__fn_float1) ))) ) : ( ((global::Evtero.MVC.IScrollItem) (__fn_dyn1) ) ) );
            // A plain C# cast: a non-null value that is not a PaymentItemModel throws
            // InvalidCastException, while null passes through to set_paymentItem.
            global::lorvinor.models.PaymentItemModel item = ((global::lorvinor.models.PaymentItemModel) (data) );
            ( (global::lorvinor.presenters.PaymentItemPresenter) (view) ).set_paymentItem(item);
            return default(object);
        }
    }
}
