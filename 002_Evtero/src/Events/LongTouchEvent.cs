namespace Evtero.Events
{
	/// <summary>
	/// Long touch event.
	/// </summary>
	public sealed class LongTouchEvent: AbstractTouchEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.LongTouchEvent"/> class.
		/// </summary>
		/// <param name="touch">Touch.</param>
		public LongTouchEvent (Input.Touch touch):base(touch)
		{
		}
	}
}
