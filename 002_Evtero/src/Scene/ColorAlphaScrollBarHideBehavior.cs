/*
 * Fades a scroll bar out by interpolating its model colour toward transparent white over 330 ms,
 * stepped by frame pulses. It makes the component invisible once the fade finishes. Show sets
 * opaque white and visibility at once. The component starts hidden.
 */
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Utils;

namespace Evtero.Scene
{
    public class ColorAlphaScrollBarHideBehavior : ScrollBarHideBehavior
    {
        const int DefaultScrollDuration = 330;

        readonly GameComponent _component;
        readonly TransformModel _model;

        public readonly InterpolateIntervalAction<Color> Action;

        /// <summary>
        /// While set, OnUpdate keeps stepping the fade. Show clears it, so a fade that is still
        /// running stops advancing.
        /// </summary>
        bool _hidding;

        public ColorAlphaScrollBarHideBehavior(GameComponent component, TransformModel model, IFramePulse framePulse)
        {
            this._component = component;
            this._model = model;

            this.Action = new InterpolateIntervalAction<Color>
            {
                InterpolateFunction = Color.LinearInterpolationDelegate,
                DurationInMilliseconds = DefaultScrollDuration,
                StartValue = Color.White,
                EndValue = new Color(255, 255, 255, 0)
            };
            // Each interpolated colour is written straight into the model, which is what makes the
            // alpha change appear.
            this.Action.ValueChange += color => model.Color = color;

            // Per-frame updates reach OnUpdate through WeakEventHandler.Make, which is given a
            // lambda that detaches the handler from FramePulsate.
            framePulse.FramePulsate += WeakEventHandler.Make<IFramePulse, ColorAlphaScrollBarHideBehavior, float>(framePulse, this, (c, p) => c.OnUpdate(p), (s, e) => s.FramePulsate -= e);
            component.Visible = false;
            _hidding = true;
        }

        public override void Hide()
        {
            // The fade starts from the current colour, so hiding in the middle of a fade continues
            // from the present alpha instead of jumping back to opaque.
            this.Action.StartValue = this._model.Color;
            this.Action.Begin();
            _hidding = true;
        }

        public override void Show()
        {
            this._model.Color = Color.White;
            this._component.Visible = true;
            _hidding = false;
        }

        void OnUpdate(float time)
        {
            // The component is hidden only after Step reports true, which ends the fade.
            if (this._hidding && this.Action.Step(time))
            {
                _hidding = false;
                this._component.Visible = false;
            }
        }
    }
}
