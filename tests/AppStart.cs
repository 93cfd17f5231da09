using System;
using System.Runtime.CompilerServices;

namespace Tests
{
	static class AppStart
	{
		/// <summary>
		/// The log collector the app's logger sends to: a listener on this machine (the logger reads its address once).
		/// </summary>
		internal static Services004.LocalServer LogCollector;

		/// <summary>
		/// The app sets up its logger before anything logs (MainActivity.OnCreate): the game's log
		/// printers write through it. The process gets an app data folder of its own first, so no run
		/// reads what another left.
		/// </summary>
		[ModuleInitializer]
		internal static void InitializeLogger()
		{
			Environment.SetEnvironmentVariable("ANDROID_DATA_DIR", System.IO.Directory.CreateTempSubdirectory("velvadex-tests").FullName);
			LogCollector = new Services004.LocalServer(200, "logs-key-1");
			Environment.SetEnvironmentVariable("VELVADEX_LOGS_URL", LogCollector.Url + "logs/collect");
			VelvaDex.Haxe.Logs.Logger.Initialize();
		}
	}
}
