namespace Evtero.Events
{
	/// <summary>
	/// Cancel event.
	/// </summary>
	public sealed class CancelTouchEvent: AbstractTouchEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.CancelTouchEvent"/> class.
		/// </summary>
		/// <param name="touch">Touch.</param>
		public CancelTouchEvent (Input.Touch touch):base(touch)
		{
		}

		/// <summary>
		/// Creates a cancel event at the origin with a zero time value, for use when no real touch
		/// is available.
		/// </summary>
		public CancelTouchEvent():base(new Input.Touch(Point.Zero, 0L))
		{
		}
	}
}
