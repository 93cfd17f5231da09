/*
 * Push button that stays checked while a touch is held over it and clicks on release.
 */
using Evtero.Events;

namespace Evtero.Scene.V3.Widgets
{
	public class ButtonNode : AbstractButtonNode
	{
		public ButtonNode(Game game, int capacity = 0)
			: base(game, capacity) { }

		protected override void OnTouch(AbstractTouchEvent e)
		{
			if (e is TouchEvent)
			{
				Checked = true;
			}
			else if (e is CancelTouchEvent)
			{
				Checked = false;
			}
			else if (e is MoveEvent)
			{
				var moveEvent = (MoveEvent)e;
				// Dragging off unchecks it and dragging back rechecks it, but only while the touch
				// is captured; a release while unchecked does nothing.
				Checked = CaptureTouch && IsInPoint(moveEvent.MoveTouch.Location);
			}
			else if (e is UpEvent && Checked)
			{
				Checked = false;
				if (CaptureTouch)
				{
					DoClick();
				}
			}
			e.Accept(this);
		}
	}
}
