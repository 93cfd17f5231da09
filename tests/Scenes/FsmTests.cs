/*
 * Checks the rule-driven state machine. A RuleTransition takes its target state first and the
 * state it leaves second, and its rule is tested against each event sent to the root. Rules
 * combine signals and parameter events with All, Any, Not and Count. A CountRule's count starts
 * again when its state is entered again.
 */
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Rules;
using Xunit;

namespace Tests.Scenes
{
    public class FsmTests
    {
        [Fact]
        public void StateMachineFollowsRuleTransitionsOnEvents()
        {
            var sender = new object();
            var root = new ExclusiveState();
            var idle = new ExclusiveState(root);
            var playing = new ExclusiveState(root);
            var done = new ExclusiveState(root);
            new RuleTransition(playing, idle) { Rule = new SignalRule(sender, "start") };
            new RuleTransition(done, playing)
            {
                Rule = new CountRule(new AllRule(new SignalRule(sender, "tick"), new NotRule(new ParameterRule<string>("pause"))), 2)
            };
            new RuleTransition(idle, done) { Rule = new AnyRule(new SignalRule(sender, "reset"), new ParameterRule<string>("again")) };

            root.Start();
            // idle, the first child made, is the one entered on Start.
            Assert.Equal(StateStatus.Entered, idle.Status);

            root.SendEvent(new SignalEvent(sender, "tick"));
            // tick has no transition out of idle, so nothing changes.
            Assert.Equal(StateStatus.Entered, idle.Status);

            root.SendEvent(new SignalEvent(sender, "start"));
            Assert.Equal(StateStatus.Exited, idle.Status);
            Assert.Equal(StateStatus.Entered, playing.Status);

            root.SendEvent(new SignalEvent(sender, "tick"));
            // The pause event is not a tick, so it isn't counted and doesn't reset the count left
            // by the first tick.
            root.SendEvent(new ParamEvent<string>("pause"));
            Assert.Equal(StateStatus.Entered, playing.Status);
            // The second counted tick reaches the CountRule's 2 and moves from playing to done.
            root.SendEvent(new SignalEvent(sender, "tick"));
            Assert.Equal(StateStatus.Entered, done.Status);

            // again matches the ParameterRule in the AnyRule, so done goes back to idle without a
            // reset signal.
            root.SendEvent(new ParamEvent<string>("again"));
            Assert.Equal(StateStatus.Entered, idle.Status);
            Assert.Equal(StateStatus.Exited, done.Status);
        }

        [Fact]
        public void CountIsResetWhenTheStateIsEnteredAgain()
        {
            var sender = new object();
            var root = new ExclusiveState();
            var a = new ExclusiveState(root);
            var b = new ExclusiveState(root);
            new RuleTransition(b, a) { Rule = new CountRule(new SignalRule(sender, "tick"), 2) };
            new RuleTransition(a, b) { Rule = new SignalRule(sender, "back") };
            root.Start();

            root.SendEvent(new SignalEvent(sender, "tick"));
            // Stopping and restarting enters a again; if the earlier tick still counted, the next
            // tick would already reach 2 and move to b.
            root.Stop();
            root.Start();
            root.SendEvent(new SignalEvent(sender, "tick"));
            Assert.Equal(StateStatus.Entered, a.Status);
            root.SendEvent(new SignalEvent(sender, "tick"));
            Assert.Equal(StateStatus.Entered, b.Status);
        }

        [Fact]
        public void TransitionWithoutATargetLeavesTheActiveStateAsItIs()
        {
            var sender = new object();
            var root = new ExclusiveState();
            var idle = new ExclusiveState(root);
            // With a null target the rule fires, but no change of state follows.
            new RuleTransition(null, idle) { Rule = new SignalRule(sender, "tick") };
            root.Start();

            root.SendEvent(new SignalEvent(sender, "tick"));

            Assert.Equal(StateStatus.Entered, idle.Status);
        }
    }
}
