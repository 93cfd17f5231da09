namespace lorvinor.log {
    public partial class PFLog {
        /// <summary>
        /// Keeps the line in LOGS, the last 150 lines sent with the crash logs, and returns it
        /// for the caller to print: the message, then the exception when given.
        /// </summary>
        public static object addLog(string message, object err = null) {
            string text = ( message + (( err == null ) ? "" : ( "\nException: " + global::Std.@string(err) )) );
            global::lorvinor.log.PFLog.LOGS.push(text);
            if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
                global::lorvinor.log.PFLog.LOGS.shift();
            }
            
            return text;
        }
        
        
    }
}
