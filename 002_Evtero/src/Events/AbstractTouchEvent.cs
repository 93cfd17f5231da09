/*
 * Adds nothing to AbstractPointerEvent beyond its own type, from which the touch event classes
 * derive.
 */
namespace Evtero.Events
{
	public class AbstractTouchEvent: AbstractPointerEvent
	{
		public AbstractTouchEvent(Evtero.Input.Touch touch)
			:base(touch)
		{
		}
	}
}
