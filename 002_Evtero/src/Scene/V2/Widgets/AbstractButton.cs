/*
 * Base for touchable buttons: it keeps a pressed flag whose changes raise StateChanged, and offers
 * Clicked, which DoClick raises. Touch events reach the subclass's OnTouch only while the button
 * holds a capture. A capture starts when a touch or long-touch lands inside the object and ends
 * once an up or cancel event has been delivered. Subclasses decide when to set Down and call
 * DoClick.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Events;
	using Evtero.Graphics;
	using Evtero.Input;
	using Evtero.Utils;
	using OpenTK;
	using System;


	public abstract class AbstractButton : SceneObject {
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		private bool _down;
		/// <summary>
		/// True from a touch inside the bounds until the matching up or cancel, so moves outside
		/// the bounds are still delivered.
		/// </summary>
		private bool _capture;


	    #region Events

		public event Action Clicked;
		public event Action<bool> StateChanged;

		#endregion


		#region Constructors

		protected AbstractButton(Game game)
			: base(game) {
			_down = false;
			IsTouchable = true;
		}


		#endregion


		#region PropertyMap

		public override PropertyMap GetPropertyMap() {
			return PropertyMap;
		}


		protected static PropertyMap RegisterProperties(PropertyMap map) {
			// The setter goes through Down rather than the field, so loading the property raises
			// StateChanged; the default is false.
			map.Register<AbstractButton, Boolean>("Down",
				(o, v) => o.Down = v,
				o => o._down, false);
			return SceneObject.RegisterProperties(map);
		}

		#endregion


		public Boolean Down {
			get { return _down; }
			set {
				// Only a real change raises StateChanged, so setting the same value twice fires
				// once.
				if (_down != value) {
					_down = value;
					DoStateChanged(_down);
				}
			}
		}


		public void DoStateChanged(Boolean state) {
			if (StateChanged != null) {
				StateChanged(state);
			}
		}


		public void DoClick() {
			if (Clicked != null) {
				Clicked();
			}
		}


		public override void DispatchEvent(Events.Event e) {
			if (IsTouchable) {
				var ate = e as Events.AbstractTouchEvent;
				if (ate != null) {
					if ((ate is Events.TouchEvent) || (ate is Events.LongTouchEvent)) {
						if (IsInPoint(ate.Touch.Location)) {
							_capture = true;
						}
					}
					if (_capture) {
						OnTouch(ate);
						// Capture is cleared only after OnTouch, so the subclass still receives
						// the up or cancel event itself.
						if ((ate is Events.UpEvent) || (ate is Events.CancelTouchEvent)) {
							_capture = false;
						}
					}
				}
			}
		}
	}
}
