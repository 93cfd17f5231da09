/*
 * Reads and writes a guest user id and an access-token flag in injected storage. When storage has
 * no value, it falls back to an injected restore service. Both dependencies arrive through the
 * constructor. The static constructor records them as two ordered constructor arguments in
 * typeInfo, so the injection runtime can build the type, and __instantiate__ passes them in that
 * same order.
 */
namespace lorvinor.logic.guest {
    public class GuestLoginHelper : haxe.lang.HxObject, hxautofac.IInjectable, haxe.lang.IHxObject {
        
        static GuestLoginHelper() {
            // These constants hold the same keys that the methods below write as string literals.
            // Changing a key means changing both the constant and the literal.
            global::lorvinor.logic.guest.GuestLoginHelper.USER_ID_KEY = "user_id";
            global::lorvinor.logic.guest.GuestLoginHelper.FB_ACCESS_TOKEN_KEY = "has_access_token";
            global::rtdti.data.TypeInfo typeInfo1 = new global::rtdti.data.TypeInfo(typeof(global::lorvinor.logic.guest.GuestLoginHelper));
            // Describes constructor parameters 0 and 1 by their interface names. The type entry of
            // each is filled in with Type.resolveClass on the next two lines.
            global::Array<object> constructorArgs1 = new global::Array<object>(new object[]{
                new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IStorage", null, null}, new int[]{1257939113}, new double[]{((double) (0) )}),
                new global::haxe.lang.DynamicObject(new int[]{421380522, 902460965, 1292432058, 1710369184}, new object[]{false, "IPFUserDataRestoreService", null, null}, new int[]{1257939113}, new double[]{((double) (1) )})
            });
            global::haxe.lang.Runtime.setField(constructorArgs1[0], "type", 1292432058, ((object) (global::Type.resolveClass("pf.storage.IStorage")) ));
            global::haxe.lang.Runtime.setField(constructorArgs1[1], "type", 1292432058, ((object) (global::Type.resolveClass("pf.logic.guest.IPFUserDataRestoreService")) ));
            typeInfo1.__set_constructor_args(constructorArgs1);
            global::Array<object> interfaces1 = null;
            global::Array<object> interfaceNames1 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
            global::Array<object> interfaces2 = new global::Array<object>();
            int i1 = 0;
            // Resolves each interface name in order for the implemented-interfaces list.
            while ((i1 < interfaceNames1.length)){
                string interfaceName1 = global::haxe.lang.Runtime.toString(interfaceNames1[i1]);
                i1++;
                interfaces2.push(global::Type.resolveClass(interfaceName1));
            }
            interfaces1 = interfaces2;
            typeInfo1.__set_implementation(interfaces1);
            global::Array<object> interfaces3 = null;
            global::Array<object> interfaceNames2 = new global::Array<object>(new object[]{"hxautofac.IInjectable"});
            global::Array<object> interfaces4 = new global::Array<object>();
            int i2 = 0;
            // Repeats the resolution into a separate array for the owned-interfaces list.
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
            global::lorvinor.logic.guest.GuestLoginHelper.typeInfo = typeInfo1;
        }
        
        /// <summary>
        /// Skips the constructor body, so _storage and _pfRestoreService stay null until set by
        /// name, and every public method would fail on them.
        /// </summary>
        public GuestLoginHelper(haxe.lang.EmptyObject empty) {
        }
        
        
        public GuestLoginHelper(global::lorvinor.storage.IStorage storage, global::lorvinor.logic.guest.IPFUserDataRestoreService restoreService) {
            global::lorvinor.logic.guest.GuestLoginHelper.__hx_ctor_pf_logic_guest_GuestLoginHelper(this, storage, restoreService);
        }
        
        
        public static void __hx_ctor_pf_logic_guest_GuestLoginHelper(global::lorvinor.logic.guest.GuestLoginHelper __temp_me354, global::lorvinor.storage.IStorage storage, global::lorvinor.logic.guest.IPFUserDataRestoreService restoreService) {
            __temp_me354._storage = storage;
            __temp_me354._pfRestoreService = restoreService;
        }
        
        
        public static object __instantiate__(global::Array constructorArgs) {
            // The argument order must match the constructor-argument list in typeInfo: storage at
            // index 0, restore service at index 1.
            return new global::lorvinor.logic.guest.GuestLoginHelper(((global::lorvinor.storage.IStorage) (constructorArgs[0]) ), ((global::lorvinor.logic.guest.IPFUserDataRestoreService) (constructorArgs[1]) ));
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.logic.guest.GuestLoginHelper(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.logic.guest.GuestLoginHelper(((global::lorvinor.storage.IStorage) (arr[0]) ), ((global::lorvinor.logic.guest.IPFUserDataRestoreService) (arr[1]) ));
        }
        
        
        public static global::rtdti.data.TypeInfo typeInfo;
        
        public static string USER_ID_KEY;
        
        public static string FB_ACCESS_TOKEN_KEY;
        
        /// <summary>
        /// Returns the stored id when storage has one. If the "user_id" entry is missing, or
        /// ofDynamic cannot give it a value, the id comes from TryRestoreUserId instead. A restored
        /// id is not saved back here, so the restore call repeats until saveUserId is called.
        /// </summary>
        public virtual double getGuestUserId() {
            global::haxe.lang.Null<double> userId = global::haxe.lang.Null<object>.ofDynamic<double>(((object) (this._storage.get("user_id", new global::haxe.lang.Null<bool>(false, true))) ));
            if ((!(userId.hasValue))) {
                return this._pfRestoreService.TryRestoreUserId();
            }
            return userId.value;
        }
        
        
        public virtual void saveUserId(double userId) {
            // The id is boxed before being stored, and getGuestUserId unboxes it with
            // ofDynamic<double>.
            this._storage.save("user_id", ((object) (userId) ), new global::haxe.lang.Null<bool>(false, true));
        }
        
        
        /// <summary>
        /// A stored flag wins whether it is true or false. Only when no flag is stored does the
        /// result depend on the restore service: true exactly when TryRestorePlayerMode returns 1,
        /// and false for any other value.
        /// </summary>
        public virtual bool hasFBAccessToken() {
            global::haxe.lang.Null<bool> fbAcessToken = global::haxe.lang.Null<object>.ofDynamic<bool>(((object) (this._storage.get("has_access_token", new global::haxe.lang.Null<bool>(false, true))) ));
            if ((!(fbAcessToken.hasValue))) {
                return ( this._pfRestoreService.TryRestorePlayerMode() == 1 );
            }
            return fbAcessToken.value;
        }
        
        
        public virtual void setFBToken(bool hasToken) {
            // Once a flag is saved, hasFBAccessToken stops consulting the restore service, even if
            // the saved value is false.
            this._storage.save("has_access_token", ((object) (hasToken) ), new global::haxe.lang.Null<bool>(false, true));
        }
        
        
        public global::lorvinor.storage.IStorage _storage;
        
        public global::lorvinor.logic.guest.IPFUserDataRestoreService _pfRestoreService;
        
        /// <summary>
        /// Replaces either dependency by name. The values are cast directly, without conversion.
        /// </summary>
        public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
            switch (hash) {
                case 406563196:
                {
                    this._pfRestoreService = ((global::lorvinor.logic.guest.IPFUserDataRestoreService) (value) );
                    return value;
                }
                
                
                case 2120300732:
                {
                    this._storage = ((global::lorvinor.storage.IStorage) (value) );
                    return value;
                }
                
                default:
                {
                    return base.__hx_setField(field, hash, value, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Method hashes return closures bound to this instance. Field hashes return the current
        /// dependency objects.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            switch (hash) {
                case 1867724987:
                {
                    return new global::haxe.lang.Closure(this, "setFBToken", 1867724987);
                }
                
                
                case 1657882431:
                {
                    return new global::haxe.lang.Closure(this, "hasFBAccessToken", 1657882431);
                }
                
                
                case 178832931:
                {
                    return new global::haxe.lang.Closure(this, "saveUserId", 178832931);
                }
                
                
                case 2085188360:
                {
                    return new global::haxe.lang.Closure(this, "getGuestUserId", 2085188360);
                }
                
                
                case 406563196:
                {
                    return ((object) (this._pfRestoreService) );
                }
                
                
                case 2120300732:
                {
                    return ((object) (this._storage) );
                }
                
                default:
                {
                    return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Void methods break out of the switch and return null. hasFBAccessToken's bool result and
        /// getGuestUserId's double result are boxed.
        /// </summary>
        public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
            switch (hash) {
                case 1867724987:
                {
                    this.setFBToken(global::haxe.lang.Runtime.toBool(dynargs[0]));
                    break;
                }
                
                
                case 1657882431:
                {
                    return ((object) (this.hasFBAccessToken()) );
                }
                
                
                case 178832931:
                {
                    this.saveUserId(global::haxe.lang.Runtime.toDouble(dynargs[0]));
                    break;
                }
                
                
                case 2085188360:
                {
                    return this.getGuestUserId();
                }
                
                default:
                {
                    return base.__hx_invokeField(field, hash, dynargs);
                }
                
            }
            
            return default(object);
        }
        
        
        /// <summary>
        /// Lists both dependency fields and then appends the base class's fields.
        /// </summary>
        public override void __hx_getFields(global::Array<object> baseArr) {
            baseArr.push("_pfRestoreService");
            baseArr.push("_storage");
            base.__hx_getFields(baseArr);
        }
        
    }
    
}
