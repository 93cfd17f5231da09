/*
 * Event base carrying the Touch that produced a pointer event.
 */
namespace Evtero.Events
{
	public class AbstractPointerEvent: Event
	{
		public readonly Input.Touch Touch;
		
		public AbstractPointerEvent(Input.Touch touch)
		{
			Touch = touch;
		}
	}
}
