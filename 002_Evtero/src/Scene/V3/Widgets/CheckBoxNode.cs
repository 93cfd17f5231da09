/*
 * Toggle widget that flips Checked and clicks when a captured touch is released inside it.
 */
using Evtero.Events;

namespace Evtero.Scene.V3.Widgets
{
	public class CheckBoxNode : AbstractButtonNode
	{
		public CheckBoxNode(Game game, int capacity = 0)
			: base(game, capacity) { }

		protected override void OnTouch(AbstractTouchEvent e)
		{
			if (e is UpEvent && CaptureTouch && IsInPoint(((UpEvent)e).UpTouch.Location))
			{
				Checked = !Checked;
				DoClick();
			}
			e.Accept(this);
		}
	}
}
