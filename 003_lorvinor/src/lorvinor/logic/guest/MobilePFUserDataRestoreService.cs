/*
 * Implements IPFUserDataRestoreService by passing both calls straight to a RestoreUserDataLogic
 * instance, which the parameterless constructor creates. It records no constructor arguments in
 * typeInfo, so the injection runtime builds it without any dependencies. It declares two
 * implemented interfaces there. GuestLoginHelper calls these methods only when its storage has no
 * value.
 */
namespace lorvinor.logic.guest {
    public class MobilePFUserDataRestoreService : haxe.lang.HxObject, hxautofac.IInjectable, global::lorvinor.logic.guest.IPFUserDataRestoreService, haxe.lang.IHxObject {
        
        /// <summary>
        /// Records an empty constructor-argument list. Both "hxautofac.IInjectable" and the
        /// restore-service interface name go into the implemented and the owned lists.
        /// </summary>
        static MobilePFUserDataRestoreService() {
            global::rtdti.data.TypeInfo typeInfo1 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.logic.guest.MobilePFUserDataRestoreService));
            global::Array<object> array1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_constructor_args(array1);
            global::Array<object> interfaces1 = null;
            global::Array<object> interfaceNames1 = new global::Array<object>(new object[]{"hxautofac.IInjectable", "pf.logic.guest.IPFUserDataRestoreService"});
            global::Array<object> interfaces2 = new global::Array<object>();
            int i1 = 0;
            // Resolves the two interface names in order with Type.resolveClass.
            while ((i1 < interfaceNames1.length)){
                string interfaceName1 = global::haxe.lang.Runtime.toString(interfaceNames1[i1]);
                i1++;
                interfaces2.push(global::Type.resolveClass(interfaceName1));
            }
            interfaces1 = interfaces2;
            typeInfo1.__set_implementation(interfaces1);
            global::Array<object> interfaces3 = null;
            global::Array<object> interfaceNames2 = new global::Array<object>(new object[]{"hxautofac.IInjectable", "pf.logic.guest.IPFUserDataRestoreService"});
            global::Array<object> interfaces4 = new global::Array<object>();
            int i2 = 0;
            // Builds the owned-interface list the same way, in its own array.
            while ((i2 < interfaceNames2.length)){
                string interfaceName2 = global::haxe.lang.Runtime.toString(interfaceNames2[i2]);
                i2++;
                interfaces4.push(global::Type.resolveClass(interfaceName2));
            }
            interfaces3 = interfaces4;
            typeInfo1.__set_owned_implementation(interfaces3);
            global::Array<object> varInfo1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_var_infos(varInfo1);
            global::Array<object> funcInfo1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_func_infos(funcInfo1);
            global::Array<object> propInfo1 = new global::Array<object>(new object[]{});
            typeInfo1.__set_prop_infos(propInfo1);
            global::lorvinor.logic.guest.MobilePFUserDataRestoreService.typeInfo = typeInfo1;
        }
        
        /// <summary>
        /// Skips the constructor body, so _restoreLogic stays null and both restore methods would
        /// fail until it is set by name.
        /// </summary>
        public MobilePFUserDataRestoreService(haxe.lang.EmptyObject empty) {
        }
        
        
        public MobilePFUserDataRestoreService() {
            global::lorvinor.logic.guest.MobilePFUserDataRestoreService.__hx_ctor_pf_logic_guest_MobilePFUserDataRestoreService(this);
        }
        
        
        /// <summary>
        /// Each instance gets its own RestoreUserDataLogic, created when this instance is
        /// constructed.
        /// </summary>
        public static void __hx_ctor_pf_logic_guest_MobilePFUserDataRestoreService(global::lorvinor.logic.guest.MobilePFUserDataRestoreService __temp_me355) {
            __temp_me355._restoreLogic = new global::VelvaDex.Haxe.PrevVersionSupport.RestoreUserDataLogic();
        }
        
        
        /// <summary>
        /// Ignores its arguments, which matches the empty constructor-argument list in typeInfo.
        /// </summary>
        public static object __instantiate__(global::Array constructorArgs) {
            return new global::lorvinor.logic.guest.MobilePFUserDataRestoreService();
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.logic.guest.MobilePFUserDataRestoreService(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.logic.guest.MobilePFUserDataRestoreService();
        }
        
        
        public static global::rtdti.data.TypeInfo typeInfo;
        
        /// <summary>
        /// Returns whatever RestoreUserDataLogic gives, with no caching, so every call repeats the
        /// lookup.
        /// </summary>
        public virtual double TryRestoreUserId() {
            return this._restoreLogic.TryRestoreUserId();
        }
        
        
        /// <summary>
        /// The int is returned unchanged. GuestLoginHelper treats the value 1 as "has token".
        /// </summary>
        public virtual int TryRestorePlayerMode() {
            return this._restoreLogic.TryRestorePlayerMode();
        }
        
        
        /// <summary>
        /// The only state of this type. Replacing it through __hx_setField changes where both
        /// methods delegate.
        /// </summary>
        public global::VelvaDex.Haxe.PrevVersionSupport.RestoreUserDataLogic _restoreLogic;
        
        /// <summary>
        /// Casts the value directly to RestoreUserDataLogic, without conversion, when the hash
        /// matches the one __hx_getField maps to _restoreLogic.
        /// </summary>
        public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
            if (( hash == 937441807 )) {
                this._restoreLogic = ((global::VelvaDex.Haxe.PrevVersionSupport.RestoreUserDataLogic) (value) );
                return value;
            }
            return base.__hx_setField(field, hash, value, handleProperties);
        }
        
        
        /// <summary>
        /// Method hashes return closures bound to this instance. The field hash returns the
        /// delegate itself.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            switch (hash) {
                case 889862327:
                {
                    return new global::haxe.lang.Closure(this, "TryRestorePlayerMode", 889862327);
                }
                
                
                case 1396498137:
                {
                    return new global::haxe.lang.Closure(this, "TryRestoreUserId", 1396498137);
                }
                
                
                case 937441807:
                {
                    return ((object) (this._restoreLogic) );
                }
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// The int from TryRestorePlayerMode is boxed into an object. The double from
        /// TryRestoreUserId is returned as an object.
        /// </summary>
        public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
            switch (hash) {
                case 889862327:
                {
                    return ((object) (this.TryRestorePlayerMode()) );
                }
                
                
                case 1396498137:
                {
                    return this.TryRestoreUserId();
                }
                
                default:
                {
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Adds _restoreLogic ahead of the base class's fields.
        /// </summary>
        public override void __hx_getFields(global::Array<object> baseArr) {
            baseArr.push("_restoreLogic");
            base.__hx_getFields(baseArr);
        }
        
    }
    
}
