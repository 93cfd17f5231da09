namespace Evtero.Events
{
	/// <summary>
	/// Wheel event.
	/// </summary>
	public sealed class WheelEvent : AbstractPointerEvent
	{
		/// <summary>
		/// The wheel delta.
		/// </summary>
		public readonly float WheelDelta;

		/// <summary>
		/// The direction.
		/// </summary>
		public readonly Direction Direction;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.WheelEvent"/> class.
		/// </summary>
		/// <param name="touch">Touch.</param>
		/// <param name="direction">Direction.</param>
		/// <param name="wheelDelta">Wheel delta.</param>
		public WheelEvent (Input.Touch touch, Direction direction, float wheelDelta):base(touch)
		{
			// The delta is stored as given; Direction is kept separately.
			WheelDelta = wheelDelta;
			Direction = direction;
		}
	}
}
