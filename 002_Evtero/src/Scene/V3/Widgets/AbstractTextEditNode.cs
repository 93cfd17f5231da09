/*
 * Base for single-line text input widgets: an EditedLine holds the text and editing mode, and a
 * TextLineRenderer draws it. Text arrives from TextEvents, from the platform soft keyboard, or
 * through the property map. Each edit is pushed back to the soft keyboard, and each visual text
 * change is handed to the renderer. Tapping the node switches to Text mode and shows the soft
 * keyboard. Releasing Back or Enter, or the keyboard hiding itself, switches back to Watermark
 * mode.
 */
using Evtero.Components;
using Evtero.Events;
using Evtero.Graphics;
using Evtero.Input;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Scene.V3.Widgets
{
	public abstract class AbstractTextEditNode : WidgetNode
	{
		/// <summary>
		/// Built once per class; each subclass declares its own map that chains back to these
		/// entries, and GetPropertyMap returns the map of the concrete type.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public readonly EditedLine EditedLine;
		public readonly TextLineRenderer TextLineRenderer;

		public SoftInputType SoftInputType;

		protected AbstractTextEditNode(Game game, int capacity)
			: base(game, capacity)
		{
			EditedLine = new EditedLine();
			TextLineRenderer = new TextLineRenderer();

			// The renderer follows VisualTextChanged, while TextChanged on the next line feeds the
			// soft keyboard, so the two streams stay separate.
			EditedLine.VisualTextChanged += t => TextLineRenderer.Text = t;
			EditedLine.TextChanged += OnTextChanged;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			// Spacing and SpacingF both target LetterSpacing, and the int getter truncates: a
			// spacing of 2.7 set through SpacingF reads back as 2 through Spacing.
			map.Register<AbstractTextEditNode, int>("Spacing", (o, v) => o.TextLineRenderer.LetterSpacing = v, o => (int)o.TextLineRenderer.LetterSpacing, 0);
			map.Register<AbstractTextEditNode, float>("SpacingF", (o, v) => o.TextLineRenderer.LetterSpacing = v, o => o.TextLineRenderer.LetterSpacing, 0f);
			map.Register<AbstractTextEditNode, bool>("Clip", (o, v) => o.TextLineRenderer.Clip = v, o => o.TextLineRenderer.Clip, false);
			map.Register<AbstractTextEditNode, bool>("UseKerning", (o, v) => o.TextLineRenderer.UseKerning = v, o => o.TextLineRenderer.UseKerning, false);
			map.Register<AbstractTextEditNode, bool>("UseAdvance", (o, v) => o.TextLineRenderer.UseAdvance = v, o => o.TextLineRenderer.UseAdvance, false);
			// Enum-valued settings are exposed as ints here and cast on both read and write.
			map.Register<AbstractTextEditNode, int>("StretchMode", (o, v) => o.TextLineRenderer.StretchMode = (StretchMode)v, o => (int)o.TextLineRenderer.StretchMode, 0);
			map.Register<AbstractTextEditNode, int>("StretchDirection", (o, v) => o.TextLineRenderer.StretchDirection = (StretchDirection)v, o => (int)o.TextLineRenderer.StretchDirection, 0);
			map.Register<AbstractTextEditNode, int>("HAlignment", (o, v) => o.TextLineRenderer.HorizontalAlignment = (HAlignment)v, o => (int)o.TextLineRenderer.HorizontalAlignment, 0);
			map.Register<AbstractTextEditNode, int>("VAlignment", (o, v) => o.TextLineRenderer.VerticalAlignment = (VAlignment)v, o => (int)o.TextLineRenderer.VerticalAlignment, 0);
			map.Register<AbstractTextEditNode, string>("Text", (o, v) => o.EditedLine.Text = v, o => o.EditedLine.Text, null);
			map.Register<AbstractTextEditNode, int>("Num", (o, v) => o.EditedLine.Number = v, o => o.EditedLine.Number, 0);
			map.Register<AbstractTextEditNode, string>("Format", (o, v) => o.EditedLine.Format = v, o => o.EditedLine.Format, "{0}");
			map.Register<AbstractTextEditNode, Size>("Size", (o, v) => o.TextLineRenderer.Size = v, o => o.TextLineRenderer.Size, default(Size));
			map.Register<AbstractTextEditNode, int>("MaxTextLength", (o, v) => o.EditedLine.MaxLength = v, o => o.EditedLine.MaxLength, 0);
			map.Register<AbstractTextEditNode, string>("Watermark", (o, v) => o.EditedLine.Watermark = v, o => o.EditedLine.Watermark, null);
			map.Register<AbstractTextEditNode, int>("EditedLineMode", (o, v) => o.EditedLine.Mode = (EditedLineMode)v, o => (int)o.EditedLine.Mode, 0);
			map.Register<AbstractTextEditNode, int>("KeyboardInputType", (o, v) => o.SoftInputType = (SoftInputType)v, o => (int)o.SoftInputType, 0);
			// The base widget entries are added after this class's entries, into the same map.
			return WidgetNode.RegisterProperties(map);
		}

		public override void DispatchEvent(Event e)
		{
			// Key events go to OnKey, and text events replace the whole edited text rather than
			// appending to it; every event, handled or not, still continues to the base dispatch.
			var keyEvent = e as KeyEvent;
			if (keyEvent != null)
			{
				OnKey(keyEvent);
			}
			else
			{
				var textEvent = e as TextEvent;
				if (textEvent != null)
				{
					EditedLine.Text = textEvent.Text;
					textEvent.Accept(this);
				}
			}
			base.DispatchEvent(e);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// Subscribed only while initialized; the matching removal in OnDeinitialize stops the
			// platform keyboard from calling into a detached node.
			Game.Platform.SoftInput.Hiding += OnHiddingSoftInput;
		}

		protected override void OnDeinitialize()
		{
			Game.Platform.SoftInput.Hiding -= OnHiddingSoftInput;
			base.OnDeinitialize();
		}

		protected override void OnTouch(AbstractTouchEvent e)
		{
			var upEvent = e as UpEvent;
			// Only a release inside the node opens the keyboard, which starts from the current
			// text and the configured SoftInputType. Every touch event is accepted either way.
			if (upEvent != null && IsInPoint(upEvent.UpTouch.Location))
			{
				EditedLine.Mode = EditedLineMode.Text;
				Game.Platform.SoftInput.Show(this, new SoftInputData { Text = EditedLine.Text, InputType = SoftInputType });
			}
			e.Accept(this);
		}

		protected void OnKey(KeyEvent keyEvent)
		{
			if (keyEvent.State == KeyState.Up)
			{
				switch (keyEvent.KeyCode)
				{
					// Releasing Back or Enter ends editing: the keyboard is hidden and the line
					// returns to Watermark mode. Other keys and key-down states change nothing but
					// are still accepted.
					case Input.Keys.Back:
					case Input.Keys.Enter:
						Game.Platform.SoftInput.Hide();
						EditedLine.Mode = EditedLineMode.Watermark;
						break;
				}
			}
			keyEvent.Accept(this);
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// Base content is drawn first so the text lands on top, placed with the node's world
			// position, origin, transform and color.
			base.Draw(time, renderSupport);

			TextLineRenderer.Draw(
				TransformModel.worldPosition,
				TransformModel.origin,
				TransformModel.worldTransform,
				TransformModel.worldColor,
				renderSupport.QuadBatch);
		}

		private void OnHiddingSoftInput()
		{
			EditedLine.Mode = EditedLineMode.Watermark;
		}

		private void OnTextChanged(string text)
		{
			// Keeps the soft keyboard in step with every edit, including edits made through the
			// Text property.
			Game.Platform.SoftInput.SetText(text);
		}
	}
}
