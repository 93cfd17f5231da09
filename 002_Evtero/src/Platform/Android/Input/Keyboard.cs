/*
 * Relays the view's key-down and key-up events to the engine on the view's event queue. Each
 * handler queues a runnable and waits on it with WaitOne before disposing it. Dispose detaches
 * both handlers from the view.
 */
using Evtero.Events;
using Evtero.Input;

namespace Evtero.Platform.Android.Input
{
    sealed class Keyboard : AbstractKeyboard
    {
        private readonly AndroidView _view;

        public Keyboard(AndroidView view)
        {
            _view = view;
            _view.KeyDown += _view_KeyDown;
            _view.KeyUp += _view_KeyUp;
        }

        private void _view_KeyUp(KeyEvent obj)
        {

            using (ActionRunnable action = new ActionRunnable(() =>
            {
                DoKeyUp(obj);
            }))
            {
                _view.QueueEvent(action);
                action.WaitOne();
            }
        }

        private void _view_KeyDown(KeyEvent obj)
        {
            using (ActionRunnable action = new ActionRunnable(() =>
            {
                DoKeyDown(obj);
            }))
            {
                _view.QueueEvent(action);
                action.WaitOne();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _view.KeyDown -= _view_KeyDown;
                _view.KeyUp -= _view_KeyUp;
            }
        }
    }
}
