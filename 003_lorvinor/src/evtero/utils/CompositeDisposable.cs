/*
 * Groups several disposables so that one Dispose call releases them all. It drains the shared
 * array from its end, so items are released in reverse order of insertion. The constructor keeps
 * the array reference rather than a copy. The reflective get, set and invoke overrides expose that
 * same field and the Dispose method to dynamic Haxe access.
 */
namespace evtero.utils {
    public sealed class CompositeDisposable : haxe.lang.HxObject, System.IDisposable {
        public Array<object> _disposables;
        public CompositeDisposable(haxe.lang.EmptyObject empty) {
        }
        public CompositeDisposable(Array<object> disposables) {
            __hx_ctor_evtero_utils_CompositeDisposable(this, disposables);
        }
        /// <summary>
        /// Stores the caller's array itself, so items the caller pushes later are disposed too.
        /// </summary>
        public static void __hx_ctor_evtero_utils_CompositeDisposable(CompositeDisposable __temp_me163, Array<object> disposables) {
            __temp_me163._disposables = disposables;
        }
        public static object __hx_createEmpty() {
            return new CompositeDisposable(haxe.lang.EmptyObject.EMPTY);
        }
        public static object __hx_create(Array arr) {
            return new CompositeDisposable((Array<object>)Array<object>.__hx_cast<object>((Array)arr[0]));
        }
        public void Dispose() {
            while (_disposables.length > 0) {
                // Pops from the end, so for [a, b, c] the order is c, b, a. The array ends empty,
                // so a second call does nothing. An element that is not IDisposable throws on the
                // cast and leaves the remaining earlier elements undisposed.
                System.IDisposable a = (System.IDisposable)_disposables.pop().value;
                a.Dispose();
            }
        }
        public override object __hx_setField(string @field, int hash, object value, bool handleProperties) {
            if (hash == 30100692) {
                _disposables = (Array<object>)Array<object>.__hx_cast<object>((Array)value);
                return value;
            }
            return base.__hx_setField(@field, hash, value, handleProperties);
        }
        public override object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            switch (hash) {
            case 144550015:
                return new haxe.lang.Closure(this, "Dispose", 144550015);
            case 30100692:
                return _disposables;
            default:
                return base.__hx_getField(@field, hash, throwErrors, isCheck, handleProperties);
            }
        }
        public override object __hx_invokeField(string @field, int hash, Array dynargs) {
            if (hash == 144550015) {
                Dispose();
                return null;
            }
            return base.__hx_invokeField(@field, hash, dynargs);
        }
        public override void __hx_getFields(Array<object> baseArr) {
            baseArr.push("_disposables");
            base.__hx_getFields(baseArr);
        }
    }
}
