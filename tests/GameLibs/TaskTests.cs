/*
 * Checks hxasync task completion. Continuations run when the source gets its result, and an
 * exception thrown in one faults the next task. A cancelled token source cancels the task and
 * refuses any later result.
 */
using Xunit;

namespace Tests.GameLibs
{
	public class TaskTests
	{
		[Fact]
		public void ContinuationGetsResultAndThrownErrorFaultsTheNextTask()
		{
			var tcs = new hxasync.TaskCompletionSource<int>(null);
			var doubled = tcs.task.continueWith<int>(t => t.getResult() * 2, null, null);
			var failed = doubled.continueWith<object>(t => throw haxe.lang.HaxeException.wrap("boom"), null, null);
			object seen = null;
			failed.continueWith<object>(t => { seen = t.get_error(); return null; }, null, null);

			Assert.False(doubled.get_isCompleted());
			// setResult(21) runs the chain before returning: doubled gets 42, and failed faults.
			tcs.setResult(21);

			Assert.Equal(42, doubled.get_result().value);
			Assert.True(failed.get_isFaulted());
			// get_error gives the wrapped value, the string "boom", not the exception.
			Assert.Equal("boom", seen);
		}

		[Fact]
		public void CancelledSourceCancelsTaskAndLaterResultIsRefused()
		{
			var cts = new hxasync.cancellation.CancellationTokenSource((hxasync.cancellation.CancellationType)null);
			var tcs = new hxasync.TaskCompletionSource<string>(cts);
			cts.cancel();

			Assert.True(tcs.task.get_isCancelled());
			// trySetResult reports false on a cancelled task, while setResult throws.
			Assert.False(tcs.trySetResult("late"));
			Assert.ThrowsAny<System.Exception>(() => tcs.setResult("late"));
		}
	}
}
