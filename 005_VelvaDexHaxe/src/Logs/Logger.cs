using System.IO;
using XLog;

namespace VelvaDex.Haxe.Logs
{
	/// <summary>
	/// The app's logger: every level from Debug up goes to a new file in the Logs folder of the app's
	/// files directory, one file a run.
	/// </summary>
	public class Logger : BaseLogger
	{
		private const string Tag = "VelvaDex";

		private Logger()
		{
			var config = new LogConfig();
			var folder = Path.Combine(global::Android.App.Application.Context.FilesDir.AbsolutePath, "Logs");
			config.AddTarget(LogLevel.Debug, new FileTarget(folder, GetLogName()));
			LogManager.Init(config);
			internalLogger = LogManager.Default.GetLogger(Tag);
		}

		/// <summary>
		/// Only the first call sets up logging; later calls keep the logger already made.
		/// </summary>
		public static void Initialize()
		{
			if (Instance == null)
				Instance = new Logger();
		}
	}
}
