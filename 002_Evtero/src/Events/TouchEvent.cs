namespace Evtero.Events
{
	/// <summary>
	/// Touch event.
	/// </summary>
	public sealed class TouchEvent : AbstractTouchEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.TouchEvent"/> class.
		/// </summary>
		/// <param name="touch">Touch.</param>
		public TouchEvent (Input.Touch touch):base(touch)
		{
		}
	}
}
