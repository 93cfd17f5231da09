/*
 * Animates a scroll from a start position to a target over 500 ms with quadratic ease-out, stepped
 * by frame pulses. Each interpolated position is raised through ChangePosition, and ScrollFinished
 * is raised once Step reports completion.
 */
using Evtero.Actions.Interval;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Utils;
using Evtero.Utils.Tweeners;

namespace Evtero.Scene
{
    public class InterpolateScrollToBehavior : ScrollToBehavior
    {
        const int DefaultScrollDuration = 500;

        bool _scrolling;

        public readonly InterpolateIntervalAction<Vector2D> Action;

        public InterpolateScrollToBehavior(IFramePulse framePulse)
        {
            this.Action = new InterpolateIntervalAction<Vector2D>
            {
                InterpolateFunction = Vector2D.LinearInterpolationDelegate,
                TimeFunction = Quad.EaseOutOnUnitIntervalDelegate,
                DurationInMilliseconds = DefaultScrollDuration
            };
            this.Action.ValueChange += this.OnChangePosition;

            framePulse.FramePulsate += WeakEventHandler.Make<IFramePulse, InterpolateScrollToBehavior, float>(framePulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);
        }

        public override void Begin(Vector2D position, Vector2D offset)
        {
            this.Action.StartValue = position;
            // The offset argument is used directly as the final interpolated value.
            this.Action.EndValue = offset;
            this.Action.Begin();
            _scrolling = true;
        }

        public override void Cancel()
        {
            // Only the flag is cleared: later frames no longer step the action, and ScrollFinished
            // is not raised for a cancelled scroll.
            this._scrolling = false;
        }

        void OnUpdate(float time)
        {
            if (this._scrolling)
            {
                if (this.Action.Step(time))
                {
                    // The flag is cleared before ScrollFinished is raised, so a handler that calls
                    // Begin again is not undone by this method.
                    this._scrolling = false;
                    this.OnScrollFinished();
                }
            }
        }
    }
}
