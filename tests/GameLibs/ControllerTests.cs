/*
 * Checks the lifecycle ControllerBase gives parents and children. Initialize, start, stop and
 * dispose reach the children added to a parent, and a child added after the parent has started is
 * started at once. The parent's stop token is already cancelled when its onStop runs, and a result
 * controller completes only once. Recording logs each hook, and the tests compare the log with the
 * expected order.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests.GameLibs
{
	public class ControllerTests
	{
		[Fact]
		public void ChildrenFollowTheParentAndStopCancelsTheTokenBeforeOnStop()
		{
			var log = new List<string>();
			var parent = new Recording("parent", log);
			var child = new Recording("child", log);
			parent.addController(child);
			parent.initialize();
			parent.start();
			var late = new Recording("late", log);
			late.initialize();
			// late was initialized on its own; adding it to the running parent starts it at once,
			// so "late start" is logged before stop.
			parent.addController(late);

			// Children stop in the order they were added, then the parent's onStop runs with its
			// stop token already cancelled.
			parent.stop();
			parent.Dispose();

			Assert.Equal(new[] { "child init", "parent start", "child start", "late init", "late start",
				"child stop", "late stop", "parent stop cancelled=True",
				"child dispose", "late dispose", "parent dispose" }, log.FindAll(l => !l.StartsWith("parent init")));
			// Disposing the parent detaches the child.
			Assert.Null(child.parent);
		}

		[Fact]
		public void ControllerWithResultFinishesOnceAndDisposingAnUnfinishedOneCancels()
		{
			var controller = new Answering("done");
			controller.initialize();
			controller.start();

			var result = controller.get_result();
			Assert.True(result.get_isCompleted());
			Assert.Equal("done", result.get_result().value);
			// A second complete neither throws nor replaces the first result.
			controller.complete("again");
			Assert.Equal("done", result.get_result().value);

			var silent = new Answering(null);
			silent.initialize();
			silent.start();
			// silent never completed its result, so Dispose cancels it.
			silent.Dispose();
			Assert.True(silent.get_result().get_isCancelled());
		}

		[Fact]
		public void ChildAddedButNeverInitializedDoesNotStopTheOthersFromBeingDisposed()
		{
			var log = new List<string>();
			var parent = new Recording("parent", log);
			parent.initialize();
			// Added to an initialized parent but never initialized itself; the expected log has no
			// "fresh dispose", and the child added after it is still disposed.
			parent.addController(new Recording("fresh", log));
			var child = new Recording("child", log);
			child.initialize();
			parent.addController(child);

			parent.Dispose();

			Assert.Equal(new[] { "child dispose", "parent dispose" }, log.FindAll(l => l.EndsWith("dispose")));
		}

		[Fact]
		public void StartBeforeInitializeThrows()
		{
			var controller = new Recording("c", new List<string>());
			// ThrowsAny accepts any exception type; the check only needs start to fail.
			Assert.ThrowsAny<System.Exception>(() => controller.start());
		}

		class Answering : sydenor.common.controllers.infra.ControllerWithResultBase1<string>
		{
			readonly string _answer;
			public Answering(string answer) { _answer = answer; }
			public override bool get_shouldLogLifecycle() => false;
			public override void onInitialize() { }
			/// <summary>
			/// Completes during start when an answer was given; with null, the result stays open.
			/// </summary>
			public override void onStart() { if (_answer != null) complete(_answer); }
			public override void onStop() { }
			public override void onDispose() { }
		}

		class Recording : core.controllers.infra.ControllerBase<object, object>
		{
			readonly string _name;
			readonly List<string> _log;
			public Recording(string name, List<string> log) { _name = name; _log = log; }
			public override bool get_shouldLogLifecycle() => false;
			public override void onInitialize() => _log.Add(_name + " init");
			public override void onStart() => _log.Add(_name + " start");
			/// <summary>
			/// Only the parent logs whether its stop token is cancelled by the time onStop runs.
			/// </summary>
			public override void onStop() => _log.Add(_name == "parent" ? "parent stop cancelled=" + get_stopToken().get_isCancellationRequested() : _name + " stop");
			public override void onDispose() => _log.Add(_name + " dispose");
		}
	}
}
