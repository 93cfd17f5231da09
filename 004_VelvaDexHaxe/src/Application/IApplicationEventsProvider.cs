/*
 * Abstracts application lifecycle notifications and URL-open handling behind generic application
 * and URL types, and provides a way to run an action on the main thread.
 */
using System;

namespace VelvaDex.Haxe.Application
{
	public interface IApplicationEventsProvider<TApplication, TUrl>
	{
		void RegisterUrlHandler(Func<TApplication, TUrl, string, bool> handler);

		event Action<TApplication> ApplicationDidFinishLaunchingWithOptions;
		event Action ApplicationDidBecomeActive;
		event Action ApplicationWillEnterForeground;
		event Action ApplicationDidEnterBackground;
	}

	public interface IThreadMarshaller
	{
		void MarshallToMainThread(Action action);
	}
}
