namespace Evtero.Events
{
	/// <summary>
	/// Move event.
	/// </summary>
	public sealed class MoveEvent: AbstractTouchEvent
	{
		/// <summary>
		/// Current move touch.
		/// </summary>
		public readonly Input.Touch MoveTouch;

		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.MoveEvent"/> class.
		/// </summary>
		/// <param name="beginTouch">Begin touch.</param>
		/// <param name="moveTouch">Move touch.</param>
		public MoveEvent (Input.Touch beginTouch, Input.Touch moveTouch):base(beginTouch)
		{
			// The base Touch stays the touch where the gesture began.
			MoveTouch = moveTouch;
		}
	}
}
