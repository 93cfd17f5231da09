using Evtero.Input;

namespace Evtero.Events
{
	/// <summary>
	/// Swipe event.
	/// </summary>
	public sealed class SwipeEvent: AbstractTouchEvent
	{
		/// <summary>
		/// The direction of swipe.
		/// </summary>
		public readonly SwipeDirection Direction;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.SwipeEvent"/> class.
		/// </summary>
		/// <param name="t">Touch.</param>
		/// <param name="direction">Direction.</param>
		public SwipeEvent(Touch t, SwipeDirection direction): base(t)
		{
			// Touch is the touch where the swipe started.
			Direction = direction;
		}
	}
}
