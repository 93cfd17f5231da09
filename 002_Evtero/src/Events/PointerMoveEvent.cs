namespace Evtero.Events
{
	/// <summary>
	/// Pointer move event.
	/// </summary>
	public class PointerMoveEvent: AbstractPointerEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Evtero.Events.PointerMoveEvent"/> class.
		/// </summary>
		/// <param name="touch">Touch.</param>
		public PointerMoveEvent (Input.Touch touch):base(touch)
		{
		}
	}
}
