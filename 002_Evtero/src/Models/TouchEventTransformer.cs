/*
 * Converts touch events between local and world space through a TransformModel. The public methods
 * choose the direction by passing one of the two static Touch functions to the virtual Transform
 * overload, which rebuilds TouchEvent, MoveEvent and UpEvent around the transformed touches.
 */
namespace Evtero.Models
{
    using System;
    using Evtero.Events;
    using Evtero.Input;
    using Evtero.Utils;

    /// <summary>
    /// Provides service to tranform touch and touch event coordinates is different systems.
    /// </summary>
    public class TouchEventTransformer
    {
        public static TouchEventTransformer DefaultTouchTransformer = new TouchEventTransformer();

        /// <summary>
        /// These delegates wrap the static Touch overloads below and are passed as
        /// transformFunction.
        /// </summary>
        public static readonly Func<Touch, TransformModel, Touch> InvertTransformDelegate = InvertTransform;

        public static readonly Func<Touch, TransformModel, Touch> TransformDelegate = Transform;

        public TouchEventTransformer()
        {
        }

        /// <summary>
        /// Transform event to local space.
        /// </summary>
        public Event InvertTransform(Event e, TransformModel model)
        {
            return this.Transform(e, model, InvertTransformDelegate);
        }

        /// <summary>
        /// Transform event to world space.
        /// </summary>
        public Event Transform(Event e, TransformModel model)
        {
            return this.Transform(e, model, TransformDelegate);
        }

        /// <summary>
        /// Transform event with transform function.
        /// </summary>
        protected virtual Event Transform(Event e, TransformModel model, Func<Touch, TransformModel, Touch> transformFunction)
        {
            var touchEvent = e as AbstractTouchEvent;

            // Events that are not touch events are returned unchanged.
            if (touchEvent is AbstractTouchEvent)
            {
                // The primary Touch is transformed for every touch event, before the concrete
                // event type is checked.
                var resTouch = transformFunction(touchEvent.Touch, model);

                var simpleEvent = e as TouchEvent;

                if (simpleEvent != null)
                {
                    touchEvent = new TouchEvent(resTouch);
                }
                else
                {
                    // MoveEvent and UpEvent carry a second touch, which is also transformed and
                    // used to build a new event of the same kind.
                    var moveEvent = e as MoveEvent;
                    if (moveEvent != null)
                    {
                        var resMoveTouch = transformFunction(moveEvent.MoveTouch, model);
                        touchEvent = new MoveEvent(resTouch, resMoveTouch);
                    }
                    else
                    {
                        var upEvent = e as UpEvent;
                        if (upEvent != null)
                        {
                            var resUpTouch = transformFunction(upEvent.UpTouch, model);
                            touchEvent = new UpEvent(resTouch, resUpTouch);
                        }
                    }
                }

                // For any other AbstractTouchEvent subclass, touchEvent is still the original
                // object, so it is returned unchanged even though resTouch was computed.
                e = touchEvent;
            }

            return e;
        }

        /// <summary>
        /// Inverts transformation.
        /// </summary>
        public static Touch InvertTransform(Touch touch, TransformModel model)
        {
            Vector2D invVec = model.InvertTransformVector(new Vector2D(touch.Location));
            // The int casts truncate toward zero, so 12.7 becomes 12 and −0.5 becomes 0. Time is
            // kept as it is.
            return new Touch(new Point((int)invVec.X, (int)invVec.Y), touch.Time);
        }

        /// <summary>
        /// Transforms point.
        /// </summary>
        public static Touch Transform(Touch touch, TransformModel model)
        {
            Vector2D vec = model.TransformVector(new Vector2D(touch.Location));
            return new Touch(new Point((int)vec.X, (int)vec.Y), touch.Time);
        }
    }
}
