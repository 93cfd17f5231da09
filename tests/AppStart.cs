using System.Runtime.CompilerServices;

namespace Tests
{
	static class AppStart
	{
		/// <summary>
		/// The app sets up its logger before anything logs (MainActivity.OnCreate): the game's log
		/// printers write through it.
		/// </summary>
		[ModuleInitializer]
		internal static void InitializeLogger()
		{
			VelvaDex.Haxe.Logs.Logger.Initialize();
		}
	}
}
