/*
 * Extension methods that hand an action to the game's game-thread environment, either through its
 * own Marshal or, cast to IMarshaller, through MarshalAsync with optional typed state.
 */
using System;

namespace Evtero
{
	public static class ContextMarshaller
	{
		public static void Marshal(this Game game, Action action)
		{
			game.Platform.GameThreadEnvironment.Marshal(action);
		}

		public static void MarshalAsync(this Game game, Action action)
		{
			((IMarshaller)game.Platform.GameThreadEnvironment).MarshalAsync(action);
		}

		public static void MarshalAsync<T>(this Game game, Action<T> action, T state)
		{
			((IMarshaller)game.Platform.GameThreadEnvironment).MarshalAsync(action, state);
		}
	}
}
