/*
 * Turns Android motion events into engine touch calls that run on the game thread. Each event
 * becomes a Touch holding the first pointer's position and the event time. Down stores it as the
 * start touch; Move, Up and Cancel are forwarded with that start only once a Down has been seen.
 * Calls are queued with MarshalAsync, so the UI thread does not wait for them.
 */
using System;
using Android.OS;
using global::Android.Views;
using Evtero.Input;

namespace Evtero.Platform.Android.Input
{
    internal class AndroidTouchPanel : AbstractTouchPanel
    {
        private readonly IThreadEnvironment _environment;
        private Touch _beginTouch;

        public AndroidTouchPanel(IThreadEnvironment environment)
        {
            _environment = environment;
        }

        public void OnTouchEvent(MotionEvent e)
        {
            // Captured before the switch, so the queued lambdas get the start touch as it was when
            // this event arrived rather than a later value of the field.
            Touch beginTouch = _beginTouch;
            Touch t = TouchFromMotionEvent(e);
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    {
                        _beginTouch = t;
                        _environment.MarshalAsync(() => DoDown(t));
                    }
                    break;
                case MotionEventActions.Move:
                    {
                        // Move, Up and Cancel events that arrive before any Down are dropped.
                        if (_beginTouch != null)
                            _environment.MarshalAsync(() => DoMove(beginTouch, t));
                    }
                    break;
                case MotionEventActions.Up:
                    {
                        if (_beginTouch != null)
                            _environment.MarshalAsync(() => DoUp(beginTouch, t));
                    }
                    break;
                case MotionEventActions.Cancel:
                    {
                        if (_beginTouch != null)
                            _environment.MarshalAsync(() => DoCancel(beginTouch));
                    }
                    break;
            }
        }

        private static Touch TouchFromMotionEvent(MotionEvent e)
        {
            // GetX and GetY without an index read pointer 0, and the values are truncated to whole
            // pixels.
            Point p = new Point((int)e.GetX(), (int)e.GetY());
            Touch t = new Touch(p, e.EventTime);

            return t;
        }

        protected override void Dispose(bool disposing)
        {
        }
    }
}
