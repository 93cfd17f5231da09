/*
 * Attaches PFLog's static send handlers to the success and failure events of the shared BaseLogger
 * instance, and detaches them again. Each subscribe call should be matched by one unsubscribe
 * call.
 */
namespace lorvinor.log {
    public partial class PFLog {
        /// <summary>
        /// The log sender's outcome comes back to onSendSuccess or onSendFail.
        /// </summary>
        public static void subscribeSendEvents() {
            // Subscribing twice adds the same handler twice, so each send result would then reach
            // it twice.
            global::VelvaDex.Haxe.Logs.BaseLogger.Instance.SendSuccess += global::lorvinor.log.PFLog.onSendSuccess;
            global::VelvaDex.Haxe.Logs.BaseLogger.Instance.SendFailed += global::lorvinor.log.PFLog.onSendFail;
        }
        
        
        public static void unsubscribeSendEvents() {
            // Each -= removes one matching registration, and does nothing when no handler is
            // attached.
            global::VelvaDex.Haxe.Logs.BaseLogger.Instance.SendSuccess -= global::lorvinor.log.PFLog.onSendSuccess;
            global::VelvaDex.Haxe.Logs.BaseLogger.Instance.SendFailed -= global::lorvinor.log.PFLog.onSendFail;
        }
        
        
    }
}
