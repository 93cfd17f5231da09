/*
 * Checks momo signals. Slots run in the order they were added, and an addOnce slot is dropped
 * after its first emit. A priority puts slots ahead of those without one, and remove matches a
 * closure equal to the one that was added. Recorder logs its name followed by the emitted value.
 */
using Xunit;

namespace Tests.GameLibs
{
	public class SignalTests
	{
		[Fact]
		public void SlotsRunInOrderAndOnceSlotIsDropped()
		{
			var calls = new System.Collections.Generic.List<string>();
			var signal = momo.signals._Signal1.Signal1_Impl_._new<int>();
			signal.add(new Recorder(calls, "a"));
			signal.addOnce(new Recorder(calls, "once"));
			signal.add(new Recorder(calls, "b"));

			// The first emit runs all three slots in order; once is then removed, so the second
			// emit reaches only a and b.
			signal.emit(1);
			signal.emit(2);

			Assert.Equal(new[] { "a1", "once1", "b1", "a2", "b2" }, calls);
		}

		[Fact]
		public void HigherPrioritySlotsRunFirstAndEqualOnesInOrderAdded()
		{
			var calls = new System.Collections.Generic.List<string>();
			var signal = momo.signals._Signal1.Signal1_Impl_._new<int>();
			signal.add(new Recorder(calls, "a"));
			signal.add(new Recorder(calls, "high"), new haxe.lang.Null<int>(5, true));
			// default(Null<int>) holds no value and places the slot as if no priority had been
			// given.
			signal.add(new Recorder(calls, "b"), default(haxe.lang.Null<int>));
			signal.add(new Recorder(calls, "high2"), new haxe.lang.Null<int>(5, true));

			signal.emit(1);

			// Both priority-5 slots run first, in the order added, then a and b.
			Assert.Equal(new[] { "high1", "high21", "a1", "b1" }, calls);
		}

		[Fact]
		public void RemoveTakesOutAnEqualClosure()
		{
			var calls = new System.Collections.Generic.List<string>();
			var signal = momo.signals._Signal0.Signal0_Impl_._new();
			var target = new Target(calls);
			signal.add(new haxe.lang.Closure(target, "hit", 0));
			signal.add(new Recorder(calls, "other"));
			// A new Closure on the same target and method name removes the one added earlier, so
			// the match is by target and method, not by reference.
			signal.remove(new haxe.lang.Closure(target, "hit", 0));

			signal.emit();

			Assert.Equal(new[] { "other" }, calls);
		}

		class Recorder : haxe.lang.Function
		{
			readonly System.Collections.Generic.List<string> _calls;
			readonly string _name;
			public Recorder(System.Collections.Generic.List<string> calls, string name) : base(1, 0) { _calls = calls; _name = name; }
			public override object __hx_invoke0_o() { _calls.Add(_name); return null; }
			/// <summary>
			/// The emitted value arrives as d and is appended to the name, so emitting 1 to "a"
			/// logs "a1".
			/// </summary>
			public override object __hx_invoke1_o(double f, object d) { _calls.Add(_name + d); return null; }
		}

		public class Target
		{
			readonly System.Collections.Generic.List<string> _calls;
			public Target(System.Collections.Generic.List<string> calls) { _calls = calls; }
			public void hit() { _calls.Add("hit"); }
		}
	}
}
