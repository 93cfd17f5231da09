using System;
using Evtero.Events;
using Evtero.Graphics;

namespace Evtero.Input
{
	/// <summary>
	/// Passes the touch panel's events on to a listener, with the touches moved from view pixels
	/// into the game's coordinate system as the viewport shows it.
	/// </summary>
	public class TouchTranslator : IDisposable
	{
		readonly ITouchPanel _touchPanel;
		readonly IEventListener _listener;

		public ViewPort ViewPort;
		public RectangleF CoordinateSystem;

		public TouchTranslator(ITouchPanel touchPanel, IEventListener listener, ViewPort viewPort, RectangleF coordinateSystem)
		{
			_touchPanel = touchPanel;
			_listener = listener;
			ViewPort = viewPort;
			CoordinateSystem = coordinateSystem;
			if (_touchPanel != null) _touchPanel.TouchEvent += OnTouchEvent;
		}

		/// <summary>
		/// The touch in game coordinates.
		/// </summary>
		public Touch Translate(Touch touch)
		{
			if (touch == null || ViewPort.Width == 0 || ViewPort.Height == 0) return touch;
			float x = CoordinateSystem.X + (touch.Location.X - ViewPort.Left) * CoordinateSystem.Width / ViewPort.Width;
			float y = CoordinateSystem.Y + (touch.Location.Y - ViewPort.Top) * CoordinateSystem.Height / ViewPort.Height;
			return new Touch(new Point((int)x, (int)y), touch.Time);
		}

		void OnTouchEvent(Event e)
		{
			_listener.SendEvent(Translate(e));
		}

		Event Translate(Event e)
		{
			var up = e as UpEvent;
			if (up != null) return new UpEvent(Translate(up.Touch), Translate(up.UpTouch));
			var move = e as MoveEvent;
			if (move != null) return new MoveEvent(Translate(move.Touch), Translate(move.MoveTouch));
			var cancel = e as CancelTouchEvent;
			if (cancel != null) return new CancelTouchEvent(Translate(cancel.Touch));
			var touch = e as TouchEvent;
			if (touch != null) return new TouchEvent(Translate(touch.Touch));
			return e;
		}

		public void Dispose()
		{
			if (_touchPanel != null) _touchPanel.TouchEvent -= OnTouchEvent;
		}
	}
}
