namespace Evtero.Events
{
	/// <summary>
	/// Tap event.
	/// </summary>
	public sealed class TapEvent: AbstractTouchEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.TapEvent"/> class.
		/// </summary>
		/// <param name="touch">Touch.</param>
		public TapEvent (Input.Touch touch):base(touch)
		{
		}
	}
}
