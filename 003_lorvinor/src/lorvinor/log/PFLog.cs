/*
 * Static logging hub. Its static constructor registers the console and file printers with
 * momo.debug.Debug and creates the LOGS buffer that EventDispatcher appends to. send stores a
 * success and a failure callback, subscribes to send events and asks BaseLogger.Instance to send.
 * onSendSuccess or onSendFail then unsubscribes and calls the matching stored callback with one
 * string.
 */
namespace lorvinor.log {
    public partial class PFLog : haxe.lang.HxObject {
        
        public PFLog(haxe.lang.EmptyObject empty) {
        }
        
        
        public PFLog() {
            global::lorvinor.log.PFLog.__hx_ctor_pf_log_PFLog(this);
        }
        
        
        public static void __hx_ctor_pf_log_PFLog(global::lorvinor.log.PFLog __temp_me346) {
        }
        
        
        /// <summary>
        /// The callbacks are stored before Send is called because the completion handlers read
        /// them. A second send before completion replaces the first pair.
        /// </summary>
        public static void send(global::haxe.lang.Function success, global::haxe.lang.Function fail) {
            global::lorvinor.log.PFLog._success = success;
            global::lorvinor.log.PFLog._fail = fail;
            global::lorvinor.log.PFLog.subscribeSendEvents();
            global::VelvaDex.Haxe.Logs.BaseLogger.Instance.Send();
        }
        
        
        /// <summary>
        /// Unsubscribes before calling the callback, so the handler does not stay subscribed after
        /// the result.
        /// </summary>
        public static void onSendSuccess(string key) {
            global::lorvinor.log.PFLog.unsubscribeSendEvents();
            global::lorvinor.log.PFLog._success.__hx_invoke1_o(((double) (0) ), ((object) (key) ));
        }
        
        
        public static void onSendFail(string message) {
            global::lorvinor.log.PFLog.unsubscribeSendEvents();
            global::lorvinor.log.PFLog._fail.__hx_invoke1_o(((double) (0) ), ((object) (message) ));
        }
        
        
        public static object __hx_createEmpty() {
            return new global::lorvinor.log.PFLog(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
        }
        
        
        public static object __hx_create(global::Array arr) {
            return new global::lorvinor.log.PFLog();
        }
        
        
        /// <summary>
        /// Shared list of recent log lines, created in the static constructor.
        /// EventDispatcher.dispatchEvent caps it at 150 entries.
        /// </summary>
        public static global::Array<object> LOGS;
        
        public static global::haxe.lang.Function _success;
        
        public static global::haxe.lang.Function _fail;
        
        /// <summary>
        /// Both printers are registered once, in the order console then file.
        /// </summary>
        static PFLog() {
            global::momo.debug.Debug.addPrinter(((global::momo.debug.ILogPrinter) (new global::lorvinor.log.MobileConsolePrinter()) ));
            global::momo.debug.Debug.addPrinter(((global::momo.debug.ILogPrinter) (new global::lorvinor.log.MobileFilePrinter()) ));
            global::lorvinor.log.PFLog.LOGS = new global::Array<object>();
        }
        
    }
    
}
