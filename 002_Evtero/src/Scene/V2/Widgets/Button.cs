/*
 * Push button: touch-down presses it and cancel releases it. While a finger moves, Down follows
 * whether it is inside the bounds. Release raises Clicked only if the button is still pressed.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Events;
	using Evtero.Graphics;
	using Evtero.Input;
	using Evtero.Utils;
	using OpenTK;


	public class Button : AbstractButton {

		#region Constructors

		public Button(Game game)
			: base(game) {
		}

		#endregion


		#region SceneObject

		protected override void OnTouch(AbstractTouchEvent e) {
			if (e is TouchEvent) {
				Down = true;
			}
			else if (e is CancelTouchEvent) {
				Down = false;
			}
			else if (e is MoveEvent) {
				var me = (MoveEvent)e;
				// Dragging out releases the button and dragging back presses it again, so only a
				// release inside the bounds clicks.
				Down = IsInPoint(me.MoveTouch.Location);
			}
			else if (e is UpEvent) {
				if (Down) {
					Down = false;
					DoClick();
				}
			}
			base.OnTouch(e);
		}

		#endregion
	}
}
