using Evtero;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Xunit;

namespace Tests.Scenes
{
    public class ActionsTests
    {
        [Fact]
        public void SequenceOfMoveFadeAndDelayReachesItsEndValues()
        {
            var position = Vector2D.Zero;
            var alpha = 1f;
            var move = new InterpolateIntervalAction<Vector2D>().WithParameters(100, Vector2D.Zero, new Vector2D(50, 20), Vector2D.LinearInterpolationDelegate, v => position = v);
            var fade = new InterpolateIntervalAction<float>().WithParameters(200, 1f, 0f, (a, b, t) => a + (b - a) * t, v => alpha = v);
            var sequence = new SequenceInterval(move, new EmptyIntervalAction(50), fade);
            Assert.Equal(350, sequence.DurationInMilliseconds);

            sequence.Begin();
            Assert.False(sequence.Step(50));
            Assert.Equal(new Vector2D(25, 10), position);
            Assert.False(sequence.Step(100));
            Assert.Equal(new Vector2D(50, 20), position);
            Assert.Equal(1f, alpha);
            Assert.False(sequence.Step(100));
            Assert.Equal(0.5f, alpha, 3);
            Assert.True(sequence.Step(200));
            Assert.Equal(0f, alpha);
            Assert.True(sequence.IsDone);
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
            sequence.End();
            Assert.Equal(0f, alpha);
            Assert.True(called);
            Assert.True(sequence.IsDone);
        }
    }
}
