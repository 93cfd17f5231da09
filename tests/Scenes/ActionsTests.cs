/*
 * Plays interval actions on a node and checks the values at each step. A sequence runs each action
 * after the one before it, and ending a sequence early applies the end values of the actions still
 * left. Time is advanced by hand through the node's frame pulse.
 */
using Evtero;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Scene.V3;
using Tests.Engine;
using Xunit;

namespace Tests.Scenes
{
    public class ActionsTests
    {
        [Fact]
        public void SequenceOfMoveFadeAndDelayPlayedOnANodeReachesItsEndValues()
        {
            using (var platform = new NullPlatform(GameTests.EmptyZip()))
            using (var game = new SceneGame(platform))
            {
                var node = new ControlNode(game);
                var model = node.TransformModel;
                // Moves from (0,0) to (50,20) over 100 time units.
                var move = new InterpolateIntervalAction<Vector2D>().WithParameters(100, Vector2D.Zero, new Vector2D(50, 20), Vector2D.LinearInterpolationDelegate, v => model.Position = v);
                var fade = new InterpolateIntervalAction<float>().WithParameters(200, 1f, 0f, (a, b, t) => a + (b - a) * t, v => model.Color = new Color(1f, 1f, 1f, v));
                // Total length: 100 move + 50 delay + 200 fade = 350.
                var activator = new ActionActivator(node.FramePulse) { Action = new SequenceInterval(move, new EmptyIntervalAction(50), fade) };
                // The cast needs the frame pulse to be a ManualFramePulse, which lets the test
                // advance time itself.
                var pulse = (ManualFramePulse)node.FramePulse;

                activator.Start();
                // After 50 of the 100 units the move is halfway: (25,10).
                pulse.Pulsate(1, 50);
                Assert.Equal(new Vector2D(25, 10), model.Position);
                // At a total of 150 the move has ended and the delay has just run out, so the fade
                // hasn't begun and alpha is still 255.
                pulse.Pulsate(2, 100);
                Assert.Equal(new Vector2D(50, 20), model.Position);
                Assert.Equal(255, model.Color.A);
                pulse.Pulsate(3, 100);
                // A total of 250 is 100 into the 200-unit fade: alpha 0.5, stored as 128 out of
                // 255.
                Assert.Equal(128, model.Color.A);
                Assert.True(activator.IsRunning);
                // A total of 450 passes the sequence's 350, so the fade ends at 0 and the
                // activator stops.
                pulse.Pulsate(4, 200);
                Assert.Equal(0, model.Color.A);
                Assert.False(activator.IsRunning);
            }
        }

        [Fact]
        public void EndingEarlyAppliesTheEndValuesOfTheRemainingActions()
        {
            var alpha = 1f;
            var called = false;
            var fade = new InterpolateIntervalAction<float>().WithParameters(200, 1f, 0f, (a, b, t) => a + (b - a) * t, v => alpha = v);
            var sequence = new Sequence(new EmptyIntervalAction(100), fade, new FuncAction(() => called = true, true));
            sequence.Begin();
            sequence.Step(10);
            // Ending after only 10 of the 100-unit delay still applies the fade's end alpha of 0
            // and runs the FuncAction.
            sequence.End();
            Assert.Equal(0f, alpha);
            Assert.True(called);
            Assert.True(sequence.IsDone);
        }
    }
}
