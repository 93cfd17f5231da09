/*
 * Sets up crash reporting through HockeyApp and routes unhandled exceptions from three sources
 * into one store routine. Initialize records the app version, registers a listener that uploads
 * crashes without asking, and passes the same listener to the trace writer. The Android raiser,
 * the AppDomain and the task scheduler each send their exception to StoreException. StoreException
 * writes the exception to the app log and to a trace, then flushes the log. Each report uses the
 * version as its contact string, the tail of the flushed log as its description, and the stored
 * user ID.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Runtime;
using HockeyApp;
using VelvaDex.Haxe.Logs;

namespace VelvaDex.Haxe.Analytics
{
  public static class CrashTracker
  {
    private sealed class AutosendCrashManagerListener : CrashManagerListener
    {
      /// <summary>
      /// Limits the log text attached as a report description to 204800 bytes.
      /// </summary>
      private const int MaxLogSizeByte = 204800;

      public AutosendCrashManagerListener()
      {
      }

      public override bool IgnoreDefaultHandler()
      {
        return true;
      }

      public override bool ShouldAutoUploadCrashes()
      {
        return true;
      }

      /// <summary>
      /// Reads AppVersion, so Initialize must set it before any report is built.
      /// </summary>
      public override string Contact { get { return string.Format("Ver: {0}", AppVersion); } }

      public override string Description
      {
        get
        {
          return GetLastLog();
        }
      }

      private string GetLastLog()
      {
        var lastLog = string.Empty;
        try
        {
          var logBytes = BaseLogger.GetFlatLogData();
          // Keeps only the newest bytes. For a 300000-byte log it skips 95200 and keeps the last
          // 204800; a 1000-byte log is kept whole because the skip count is clamped to 0.
          logBytes = logBytes.Skip(Math.Max(0, logBytes.Length - MaxLogSizeByte)).ToArray();
          lastLog = Encoding.Default.GetString(logBytes);
        }
        catch
        {
        }
        // Any failure while reading or decoding leaves the description empty, so a crash report
        // can still be built.
        return lastLog;
      }

      public override string UserID { get { return AlwaysAvailableUserData.UserId; } }
    }

    private static string AppVersion { get; set; }

    public static void Initialize(Activity activity, string appId, string appVersion)
    {
      AppVersion = appVersion;
      var crashManagerListener = new AutosendCrashManagerListener();
      CrashManager.Register(activity, appId, crashManagerListener);
      TraceWriter.Initialize(crashManagerListener);

      AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
      {
        StoreException(args.Exception);
        // Leaves the Android unhandled exception unhandled after it is stored so the app terminates.
        args.Handled = false;
      };

      AppDomain.CurrentDomain.UnhandledException += (sender, args) =>
      {
        StoreException(args.ExceptionObject);
      };

      TaskScheduler.UnobservedTaskException += (sender, args) =>
      {
        StoreException(args.Exception);
      };
    }

    /// <summary>
    /// Accepts object because the AppDomain event only gives an object. A null argument logs
    /// nothing but still flushes.
    /// </summary>
    private static void StoreException(object exceptionObject)
    {
      var exception = exceptionObject as Exception;
      if (exception != null)
      {
        // The null-conditional call skips logging when no logger instance exists, while the trace
        // is still written.
        BaseLogger.Instance?.Error(exception);
        TraceWriter.WriteTrace(exception, true);
      }
      else if (exceptionObject != null)
      {
        BaseLogger.Instance?.Error("Unknown exception occured.");
        TraceWriter.WriteTrace(exceptionObject, true);
      }
      // Flushes on every path so the log tail later read by GetLastLog holds this exception before
      // the process goes down.
      BaseLogger.Flush();
    }
  }
}
