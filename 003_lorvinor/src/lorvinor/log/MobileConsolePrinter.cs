/*
 * Writes log messages to the standard console, adding a prefix chosen from the numeric level.
 * Levels 4, 1 or 2, 8, and 16, 32 or 64 each get their own prefix. Any other level prints nothing,
 * and the position argument is never used.
 */
namespace lorvinor.log {
    public class MobileConsolePrinter : haxe.lang.HxObject, momo.debug.ILogPrinter, haxe.lang.IHxObject {
        
        /// <summary>
        /// Has no fields, so skipping the constructor body changes nothing.
        /// </summary>
        public MobileConsolePrinter(haxe.lang.EmptyObject empty) {
        }
        
        
        public MobileConsolePrinter() {
            global::lorvinor.log.MobileConsolePrinter.__hx_ctor_pf_log_MobileConsolePrinter(this);
        }
        
        
        public static void __hx_ctor_pf_log_MobileConsolePrinter(global::lorvinor.log.MobileConsolePrinter __temp_me344) {
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.log.MobileConsolePrinter(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.log.MobileConsolePrinter();
        }
        
        
        /// <summary>
        /// Level 4 gets the "WARNING: " prefix. Levels 1 and 2 share one prefix, and 16, 32 and 64
        /// share another. There is no default case, so a level such as 0, 3 or 128 is silently
        /// dropped.
        /// </summary>
        public virtual void print(string message, int level, object pos) {
            switch (level) {
                case 4:
                {
                    global::System.Console.WriteLine(((object) (("WARNING: " + message)) ));
                    break;
                }
                
                
                case 1:case 2:
                {
                    global::System.Console.WriteLine(((object) (("ERROR|ASSERT: " + message)) ));
                    break;
                }
                
                
                case 8:
                {
                    global::System.Console.WriteLine(((object) (("INFO: " + message)) ));
                    break;
                }
                
                
                case 16:case 32:case 64:
                {
                    global::System.Console.WriteLine(((object) (("LOG|DEBUG|TRACE: " + message)) ));
                    break;
                }
                
            }
            
        }
        
        
        /// <summary>
        /// Only print is exposed by name. Its hash returns a Closure bound to this instance.
        /// </summary>
        public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
            if (( hash == 1217091629 )) {
                return new global::haxe.lang.Closure(this, "print", 1217091629);
            }
            return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
        }
        
        
        /// <summary>
        /// Converts the three untyped arguments to string, int and object. print returns void, so
        /// the call yields null.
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
