/*
 * Helpers that let code await a thread environment, a task-scheduler description or an action
 * pass: the To methods pick the target, and the GetAwaiter extensions wrap each target in its
 * matching awaiter type.
 */
using System.Threading.Tasks;

namespace Evtero
{
	public static class SwitchContext
	{
		public static IThreadEnvironment To(Game game)
		{
			return game.Platform.GameThreadEnvironment;
		}

		public static ActionPass ToNextFrame(Game game)
		{
			// Game runs this pass among its next-frame passes, after update and render.
			return game.NextFrameActionPass;
		}

		public static IThreadEnvironment To(IThreadEnvironment environment)
		{
			return environment;
		}

		public static TaskFactoryAwaiterDescription To(TaskScheduler scheduler, TaskCreationOptions options = TaskCreationOptions.DenyChildAttach)
		{
			return new TaskFactoryAwaiterDescription
			{
				TaskScheduler = scheduler,
				Options = options
			};
		}

		public static ActionPass To(ActionPass pass)
		{
			return pass;
		}

		public static EnvironmentAwaiter GetAwaiter(this IThreadEnvironment environment)
		{
			return new EnvironmentAwaiter(environment);
		}

		public static TaskFactoryAwaiter GetAwaiter(this TaskFactoryAwaiterDescription description)
		{
			return new TaskFactoryAwaiter(description);
		}

		public static ActionPassAwaiter GetAwaiter(this ActionPass pass)
		{
			return new ActionPassAwaiter(pass);
		}
	}
}
