/*
 * Shows, hides and fills the Android soft keyboard for the game view and relays its edits to the
 * engine. Text changes and Done from the view's input connection are queued on the view's event
 * queue and waited on with WaitOne, and the text is carried through the volatile _text field. Show
 * and hide run directly when already on the main thread and are otherwise marshalled there
 * asynchronously. Both then queue the matching engine event the same way.
 */
using System;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Evtero.Input;

namespace Evtero.Platform.Android.Input
{
    class SoftInput : AbstractSoftInput
    {
        private readonly InputMethodManager _manager;
        private readonly AndroidView _view;
        private readonly InputConnection _inputConnection;
        /// <summary>
        /// Holds the last text seen from the input connection. It is written on the connection's
        /// thread, read by the queued text event, and compared in SetTextImpl.
        /// </summary>
        private volatile string _text;

        public SoftInput(AndroidActivity activity, AndroidView view)
        {
            _view = view;
            _inputConnection = _view.InputConnection;

            _manager = InputMethodManager.FromContext(activity);

            _inputConnection.Done += _connection_Done;
            _inputConnection.TextChanged += _connection_TextChanged;
        }

        private void _connection_TextChanged(string text)
        {
            _text = text;
            using (ActionRunnable action = new ActionRunnable(() =>
            {
                DoTextEvent(_text);
            }))
            {
                _view.QueueEvent(action);
                action.WaitOne();
            }
        }

        private void _connection_Done()
        {
            using (ActionRunnable action = new ActionRunnable(DoDoneEvent))
            {
                _view.QueueEvent(action);
                action.WaitOne();
            }
        }

        protected override void ShowImpl(SoftInputData inputData)
        {
            // Comparing managed thread ids decides whether this call is already on the main
            // thread.
            if (Environment.CurrentManagedThreadId == _view.MainThreadEnvironment.ManagedThreadId)
                DoShow(inputData);
            else
                _view.MainThreadEnvironment.MarshalAsync(DoShow, inputData);
        }

        private void DoShow(SoftInputData data)
        {
            _view.InputType = MapInputType(data.InputType);
            // Without a native handle, only the input type and text are set. With one,
            // RestartInput makes the input method pick up the new input type before the keyboard
            // is forced visible.
            if (_view.Handle != IntPtr.Zero)
            {
                _manager.RestartInput(_view);
                _manager.ShowSoftInput(_view, ShowFlags.Forced);
            }
            // SetText raises TextChanged, so the engine receives the initial text through
            // _connection_TextChanged before the show event is queued.
            _inputConnection.SetText(data.Text);

            using (ActionRunnable action = new ActionRunnable(DoShowEvent))
            {
                _view.QueueEvent(action);
                action.WaitOne();
            }
        }

        protected override void HideImpl()
        {
            if (Environment.CurrentManagedThreadId == _view.MainThreadEnvironment.ManagedThreadId)
                DoHide();
            else
                _view.MainThreadEnvironment.MarshalAsync(DoHide);
        }

        private void DoHide()
        {
            if (_view.Handle != IntPtr.Zero)
                _manager.HideSoftInputFromWindow(_view.WindowToken, HideSoftInputFlags.None);

            using (ActionRunnable action = new ActionRunnable(DoHideEvent))
            {
                _view.QueueEvent(action);
                action.WaitOne();
            }
        }

        protected override void SetTextImpl(string text)
        {
            // Text equal to the last text from the connection is not pushed back. This way, an
            // engine update that echoes the user's own edit does not reset the buffer and cursor.
            if (text != _text)
                _view.MainThreadEnvironment.MarshalAsync<string>(t =>
                {
                    if (_inputConnection != null)
                        _inputConnection.SetText(t);
                }, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inputConnection.Done -= _connection_Done;
                _inputConnection.TextChanged -= _connection_TextChanged;
            }
        }

        /// <summary>
        /// Any input type not listed here becomes ClassText. Email and password combine a text
        /// variation flag with ClassText, since a variation flag alone carries no class.
        /// </summary>
        private static InputTypes MapInputType(SoftInputType inputType)
        {
            InputTypes type;
            switch (inputType)
            {
                case SoftInputType.Number:
                {
                    type = InputTypes.ClassNumber;
                    break;
                }

                case SoftInputType.EmailAddress:
                {
                    type = InputTypes.TextVariationEmailAddress | InputTypes.ClassText;
                    break;
                }

                case SoftInputType.Password:
                {
                    type = InputTypes.TextVariationPassword | InputTypes.ClassText;
                    break;
                }

                default:
                {
                    type = InputTypes.ClassText;
                    break;
                }
            }

            return type;
        }
    }
}
