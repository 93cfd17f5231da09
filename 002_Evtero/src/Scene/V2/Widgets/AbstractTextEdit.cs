/*
 * Base for single-line text editors that drive the platform soft keyboard. Releasing a touch
 * inside the widget switches the edited line to text mode and shows the soft input with the
 * current text and SoftInputType. A Back or Enter key-up, or the soft input hiding, returns the
 * line to watermark mode. Text events from the platform replace the edited line's text, and each
 * text change is sent back to the soft input. The hiding subscription lasts from initialization to
 * deinitialization.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Events;
	using Evtero.Input;
	using Evtero.Renderers;
	using Evtero.Utils;
	using System;


	public abstract class AbstractTextEdit : TextRendererSceneObject {
		/// <summary>
		/// The keyboard type passed to the soft input when it is shown; it is also exposed as
		/// "KeyboardInputType".
		/// </summary>
		public SoftInputType SoftInputType;


		#region Constructors

		protected AbstractTextEdit(Game game, ITextLineRenderer renderer)
			: base(game, renderer) {
			IsTouchable = true;
			EditedLine.TextChanged += OnTextChanged;
		}

		#endregion


		#region PropertyMap

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());


		public override PropertyMap GetPropertyMap() {
			return PropertyMap;
		}


		protected static PropertyMap RegisterProperties(PropertyMap map) {
			// MaxTextLength defaults to 0 when it is not given.
			map.Register<AbstractTextEdit, int>("MaxTextLength",
				(o, v) => o.EditedLine.MaxLength = v,
				o => o.EditedLine.MaxLength, 0);
			map.Register<AbstractTextEdit, String>("Watermark",
				(o, v) => o.EditedLine.Watermark = v,
				o => o.EditedLine.Watermark);
			map.Register<AbstractTextEdit, EditedLineMode>("EditedLineMode",
				(o, v) => o.EditedLine.Mode = v,
				o => o.EditedLine.Mode, EditedLineMode.Text);
			map.Register<AbstractTextEdit, SoftInputType>("KeyboardInputType",
				(o, v) => o.SoftInputType = v,
				o => o.SoftInputType, SoftInputType.Default);
			// The "…2" entries expose the same two values as integers, cast to and from the enums,
			// with default 0.
			map.Register<AbstractTextEdit, int>("EditedLineMode2",
				(o, v) => o.EditedLine.Mode = (EditedLineMode)v,
				o => (int)o.EditedLine.Mode, 0);
			map.Register<AbstractTextEdit, int>("KeyboardInputType2",
				(o, v) => o.SoftInputType = (SoftInputType)v,
				o => (int)o.SoftInputType, 0);
			return TextRendererSceneObject.RegisterProperties(map);
		}

		#endregion


		#region SceneObject

		public override void DispatchEvent(Events.Event e) {
			// Key events go to OnKey and text events replace the text; in both cases the base
			// dispatch still runs afterwards.
			var ke = e as KeyEvent;
			if (ke != null) {
				OnKey(ke);
			}
			else {
				var te = e as Events.TextEvent;
				if (te != null) {
					EditedLine.Text = te.Text;
					te.Accept();
				}
			}
			base.DispatchEvent(e);
		}


		protected override void OnInitialize() {
			base.OnInitialize();
			Game.Platform.SoftInput.Hiding += OnHiddingSoftInput;
		}


		protected override void OnDeinitialize() {
			Game.Platform.SoftInput.Hiding -= OnHiddingSoftInput;
			base.OnDeinitialize();
		}


		protected override void OnTouch(AbstractTouchEvent e) {
			base.OnTouch(e);

			var upe = e as UpEvent;
			if (upe != null) {
				if (IsInPoint(upe.UpTouch.Location)) {
					EditedLine.Mode = EditedLineMode.Text;
					Game.Platform.SoftInput.Show(this, new SoftInputData() { Text = this.EditedLine.Text, InputType = SoftInputType });
				}
			}
			// Every touch event is accepted, not only an up inside the bounds.
			e.Accept();
		}


		protected void OnKey(KeyEvent keyEvent) {
			// Only key-up events are handled; each one is accepted, but only Back and Enter close
			// the soft input.
			if (keyEvent.State == KeyState.Up) {
				switch (keyEvent.KeyCode) {
					case Keys.Back:
					case Keys.Enter:
						Game.Platform.SoftInput.Hide();
						EditedLine.Mode = EditedLineMode.Watermark;
						break;
				}
				keyEvent.Accept();
			}
		}


		private void OnHiddingSoftInput() {
			// Keeps the mode in step when the soft input is closed from the platform side.
			EditedLine.Mode = EditedLineMode.Watermark;
		}


		private void OnTextChanged(String text) {
			Game.Platform.SoftInput.SetText(text);
		}

		#endregion
	}
}
