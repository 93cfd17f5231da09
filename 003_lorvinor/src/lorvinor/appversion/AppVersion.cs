/*
 * Holds the application's version string in a static field, set once by the static constructor
 * before the type is first used; instances carry no state.
 */
namespace lorvinor.appversion {
    public class AppVersion : haxe.lang.HxObject {
        public static string APP_VERSION;
        static AppVersion() {
            APP_VERSION = "4.2.1.28";
        }
        public AppVersion(haxe.lang.EmptyObject empty) {
        }
        public AppVersion() {
            __hx_ctor_pf_appversion_AppVersion(this);
        }
        public static void __hx_ctor_pf_appversion_AppVersion(AppVersion __temp_me164) {
        }
        public static object __hx_createEmpty() {
            return new AppVersion(haxe.lang.EmptyObject.EMPTY);
        }
        public static object __hx_create(Array arr) {
            return new AppVersion();
        }
    }
}
