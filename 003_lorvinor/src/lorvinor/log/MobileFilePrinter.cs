/*
 * Forwards log messages to the shared BaseLogger.Instance, calling its Warning, Error, Info or
 * Debug method depending on the numeric level. It uses the same level table as the console
 * printer, and the position argument is never used. Levels outside that table are ignored.
 */
namespace lorvinor.log {
    public class MobileFilePrinter : haxe.lang.HxObject, momo.debug.ILogPrinter, haxe.lang.IHxObject {
        
        public MobileFilePrinter(haxe.lang.EmptyObject empty) {
        }
        
        
        public MobileFilePrinter() {
            global::lorvinor.log.MobileFilePrinter.__hx_ctor_pf_log_MobileFilePrinter(this);
        }
        
        
        public static void __hx_ctor_pf_log_MobileFilePrinter(global::lorvinor.log.MobileFilePrinter __temp_me345) {
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.log.MobileFilePrinter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.log.MobileFilePrinter();
        }
        
        
        /// <summary>
        /// Level 4 calls Warning, 1 or 2 calls Error, 8 calls Info, and 16, 32 or 64 calls Debug.
        /// Any other level does nothing. Keep this table in step with MobileConsolePrinter's, so
        /// both outputs receive the same messages.
        /// </summary>
        public virtual void print(string message, int level, object pos) {
            switch (level) {
                case 4:
                {
                    global::VelvaDex.Haxe.Logs.BaseLogger.Instance.Warning(message);
                    break;
                }
                
                
                case 1:case 2:
                {
                    global::VelvaDex.Haxe.Logs.BaseLogger.Instance.Error(message);
                    break;
                }
                
                
                case 8:
                {
                    global::VelvaDex.Haxe.Logs.BaseLogger.Instance.Info(message);
                    break;
                }
                
                
                case 16:case 32:case 64:
                {
                    global::VelvaDex.Haxe.Logs.BaseLogger.Instance.Debug(message);
                    break;
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Exposes print by name as a Closure bound to this instance. Any other hash goes to the
        /// base class.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            if (( hash == 1217091629 )) {
                return new global::haxe.lang.Closure(this, "print", 1217091629);
            }
            return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
        }
        
        
        /// <summary>
        /// Converts the arguments to string, int and object before calling print, then returns
        /// null.
        /// </summary>
        public override object __hx_invokeField(string field, int hash, global::Array dynargs) {
            if (( hash == 1217091629 )) {
                this.print(global::haxe.lang.Runtime.toString(dynargs[0]), global::haxe.lang.Runtime.toInt(dynargs[1]), ((object) (dynargs[2]) ));
                return default(object);
            }
            return base.__hx_invokeField(field, hash, dynargs);
        }
        
    }
    
}
