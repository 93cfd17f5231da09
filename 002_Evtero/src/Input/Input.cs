using System;
using Evtero.Events;

namespace Evtero.Input
{
	/// <summary>
	/// A touch: where on the view, and when (milliseconds of the platform's clock).
	/// </summary>
	public class Touch
	{
		public readonly Point Location;
		public readonly long Time;

		public Touch(Point location, long time)
		{
			Location = location;
			Time = time;
		}

		public override string ToString()
		{
			return "Touch" + Location + " at " + Time;
		}
	}

	public enum SwipeDirection
	{
		Left,
		Right,
		Up,
		Down
	}

	public enum KeyState
	{
		Down,
		Up
	}

	/// <summary>
	/// Keys the engine reacts to.
	/// </summary>
	public enum Keys
	{
		None,
		Back,
		Enter,
		Menu
	}

	/// <summary>
	/// Touches on the view, as events on the game thread.
	/// </summary>
	public interface ITouchPanel : IDisposable
	{
		/// <summary>
		/// Fires with TouchEvent, MoveEvent, UpEvent and CancelTouchEvent, each carrying the touch
		/// that began the gesture.
		/// </summary>
		event Action<Event> TouchEvent;
	}

	/// <summary>
	/// Base of the platforms' touch panels: Do* turn a gesture's steps into events.
	/// </summary>
	public abstract class AbstractTouchPanel : Disposable, ITouchPanel
	{
		public event Action<Event> TouchEvent;

		void Raise(Event e)
		{
			var h = TouchEvent;
			if (h != null) h(e);
		}

		protected void DoDown(Touch touch)
		{
			Raise(new TouchEvent(touch));
		}

		protected void DoMove(Touch beginTouch, Touch moveTouch)
		{
			Raise(new MoveEvent(beginTouch, moveTouch));
		}

		protected void DoUp(Touch beginTouch, Touch upTouch)
		{
			Raise(new UpEvent(beginTouch, upTouch));
		}

		protected void DoCancel(Touch beginTouch)
		{
			Raise(new CancelTouchEvent(beginTouch));
		}
	}

	public interface IKeyboard : IDisposable
	{
		event Action<KeyEvent> KeyDown;
		event Action<KeyEvent> KeyUp;
	}

	public abstract class AbstractKeyboard : Disposable, IKeyboard
	{
		public event Action<KeyEvent> KeyDown;
		public event Action<KeyEvent> KeyUp;

		protected void DoKeyDown(KeyEvent e)
		{
			var h = KeyDown;
			if (h != null) h(e);
		}

		protected void DoKeyUp(KeyEvent e)
		{
			var h = KeyUp;
			if (h != null) h(e);
		}
	}

	public enum SoftInputType
	{
		Default,
		Number,
		EmailAddress,
		Password
	}

	/// <summary>
	/// What the on-screen keyboard edits: the starting text and the kind of input.
	/// </summary>
	public struct SoftInputData
	{
		public string Text;
		public SoftInputType InputType;
	}

	/// <summary>
	/// The on-screen keyboard. The listener that showed it gets a TextEvent as the text changes;
	/// Done fires when the user finishes.
	/// </summary>
	public interface ISoftInput : IDisposable
	{
		event Action Showing;
		event Action Hiding;
		event Action Done;
		bool IsShown { get; }
		void Show(IEventListener listener, SoftInputData data);
		void Hide();
		void SetText(string text);
	}

	public abstract class AbstractSoftInput : Disposable, ISoftInput
	{
		IEventListener _listener;
		bool _shown;

		public event Action Showing;
		public event Action Hiding;
		public event Action Done;

		public bool IsShown
		{
			get { return _shown; }
		}

		public void Show(IEventListener listener, SoftInputData data)
		{
			_listener = listener;
			ShowImpl(data);
		}

		public void Hide()
		{
			HideImpl();
		}

		public void SetText(string text)
		{
			SetTextImpl(text);
		}

		protected abstract void ShowImpl(SoftInputData inputData);
		protected abstract void HideImpl();
		protected abstract void SetTextImpl(string text);

		protected void DoTextEvent(string text)
		{
			var listener = _listener;
			if (listener != null) listener.SendEvent(new TextEvent(text));
		}

		protected void DoDoneEvent()
		{
			var h = Done;
			if (h != null) h();
		}

		protected void DoShowEvent()
		{
			_shown = true;
			var h = Showing;
			if (h != null) h();
		}

		protected void DoHideEvent()
		{
			_shown = false;
			_listener = null;
			var h = Hiding;
			if (h != null) h();
		}
	}
}
