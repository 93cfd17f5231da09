/*
 * Toggle button: each release inside the bounds flips Down and raises Clicked, so Down holds the
 * checked state and StateChanged fires on every flip.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Events;
	using Evtero.Graphics;
	using Evtero.Input;
	using Evtero.Utils;
	using OpenTK;


	public class CheckBox : AbstractButton {

		#region Constructors

		public CheckBox(Game game)
			: base(game) {
		}

		#endregion


		#region SceneObject

		protected override void OnTouch(AbstractTouchEvent e) {
			var upe = e as UpEvent;
			if (upe != null) {
				if (IsInPoint(upe.UpTouch.Location)) {
					Down = !Down;
					DoClick();
				}
			}
			base.OnTouch(e);
		}

		#endregion
	}
}
