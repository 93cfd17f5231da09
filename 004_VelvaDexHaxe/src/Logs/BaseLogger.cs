/*
 * Wraps an XLog logger with one method per log level, and sends recent logs in the background,
 * reporting the outcome through the SendSuccess and SendFailed events. A subclass must assign
 * internalLogger before any logging method is called, and may set Instance. The static helpers
 * flush the default log manager, then read the most recent logs from its first configured storage,
 * either as separate byte arrays or joined into one.
 */
using XLog;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VelvaDex.Haxe.Logs
{
    public abstract class BaseLogger
    {
        /// <summary>
        /// The events start with empty handlers so they can be raised without a null check.
        /// </summary>
        public event Action<string> SendSuccess = messageId => { };
        public event Action<string> SendFailed = message => { };

        const int NumberOfLogsToSend = 2;

        protected XLog.Logger internalLogger;
        private LogSender sender;

        protected BaseLogger()
        {
            sender = new LogSender();
        }

        public static BaseLogger Instance { get; protected set; }

        protected string GetLogName()
        {
            // Uses the sortable "s" date format and replaces ':' with '_', because colons are not
            // allowed in Windows file names.
            return "Log_" + DateTime.Now.ToString("s").Replace(":", "_") + ".log";
        }

        public void Warning(string message)
        {
            internalLogger.Log(LogLevel.Warning, message);
        }

        public void Error(Exception e)
        {
            internalLogger.Error(e.Message, e);
        }

        public void Error(string message)
        {
            internalLogger.Log(LogLevel.Error, message);
        }

        public void Debug(string message)
        {
            internalLogger.Log(LogLevel.Debug, message);
        }


        public void Info(string message)
        {
            internalLogger.Log(LogLevel.Info, message);
        }
        
        public void Send()
        {
            // The call returns at once, and the result is reported only through the events, raised
            // away from the caller's thread.
            Task.Run(async () =>
            {
                await SendInternal();
            });
        }

        async Task SendInternal()
        {
            try
            {
                var response = await sender.SendLastLogs();

                SendSuccess(response);
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by a SendSuccess handler, reaches SendFailed
                // as its message only.
                SendFailed(e.Message);
            }
        }

        public static byte[][] GetLogData()
        {
            // Flushes first so that buffered entries reach storage before they are read.
            Flush();
            var firstLogStorage = LogManager.Default.Config.GetLogStorages().FirstOrDefault();
            if (firstLogStorage == null)
            {
                // With no storage configured, returns an empty array rather than null.
                return new byte[0][];
            }

            var bytes = firstLogStorage.GetLastLogs(NumberOfLogsToSend).ToArray();
            return bytes;
        }

        public static byte[] GetFlatLogData()
        {
            // Joins the arrays from GetLogData, in order, into one buffer.
            return GetLogData().SelectMany(data => data).ToArray();
        }

        public static void Flush()
        {
            if (LogManager.Default != null)
            {
                LogManager.Default.Flush();
            }
        }
    }
}
