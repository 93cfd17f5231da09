/*
 * Scene node that shows one line of text. The text, number and format properties feed an
 * EditedLine, whose VisualTextChanged event pushes the resulting string into the text-line
 * renderer. The remaining properties configure that renderer directly, and Draw renders at the
 * node's world transform.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Scene.V3
{
	public class TextRendererNode : AbstractNode
	{
		public readonly EditedLine EditedLine;
		public readonly ITextLineRenderer TextLineRenderer;

		public TextRendererNode(Game game, ITextLineRenderer renderer)
			: base(game)
		{
			EditedLine = new EditedLine();
			TextLineRenderer = renderer;

			// The renderer receives text only through this handler, so a value written straight to
			// TextLineRenderer.Text is replaced the next time EditedLine raises the event.
			EditedLine.VisualTextChanged += delegate(string t) { TextLineRenderer.Text = t; };
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			// Spacing and SpacingF write the same LetterSpacing, but the int getter truncates, so
			// a spacing of 2.7 set through SpacingF reads back as 2 through Spacing.
			map.Register<TextRendererNode, int>("Spacing", (o, v) => o.TextLineRenderer.LetterSpacing = v, o => (int)o.TextLineRenderer.LetterSpacing, 0);
			map.Register<TextRendererNode, float>("SpacingF", (o, v) => o.TextLineRenderer.LetterSpacing = v, o => o.TextLineRenderer.LetterSpacing, 0);
			map.Register<TextRendererNode, bool>("Clip", (o, v) => o.TextLineRenderer.Clip = v, o => o.TextLineRenderer.Clip, false);
			map.Register<TextRendererNode, bool>("UseKerning", (o, v) => o.TextLineRenderer.UseKerning = v, o => o.TextLineRenderer.UseKerning, false);
			map.Register<TextRendererNode, bool>("UseAdvance", (o, v) => o.TextLineRenderer.UseAdvance = v, o => o.TextLineRenderer.UseAdvance, true);
			map.Register<TextRendererNode, int>("StretchMode", (o, v) => o.TextLineRenderer.StretchMode = (StretchMode)v, (o) => (int)o.TextLineRenderer.StretchMode);
			map.Register<TextRendererNode, int>("StretchDirection", (o, v) => o.TextLineRenderer.StretchDirection = (StretchDirection)v, (o) => (int)o.TextLineRenderer.StretchDirection);
			map.Register<TextRendererNode, int>("HAlignment", (o, v) => o.TextLineRenderer.HorizontalAlignment = (HAlignment)v, (o) => (int)o.TextLineRenderer.HorizontalAlignment);
			map.Register<TextRendererNode, int>("VAlignment", (o, v) => o.TextLineRenderer.VerticalAlignment = (VAlignment)v, (o) => (int)o.TextLineRenderer.VerticalAlignment);
			// Text, Num and Format change only EditedLine, and the visible string reaches the
			// renderer through the handler set in the constructor.
			map.Register<TextRendererNode, string>("Text", (o, v) => o.EditedLine.Text = v, o => o.EditedLine.Text);
			map.Register<TextRendererNode, int>("Num", (o, v) => o.EditedLine.Number = v, o => o.EditedLine.Number);
			map.Register<TextRendererNode, string>("Format", (o, v) => o.EditedLine.Format = v, o => o.EditedLine.Format, "{0}");
			map.Register<TextRendererNode, Size>("Size", (o, v) => o.TextLineRenderer.Size = v, (o) => o.TextLineRenderer.Size);
			return AbstractNode.RegisterProperties(map);
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// Quads go to renderSupport's QuadBatch at the TransformModel's world position,
			// transform and color.
			TextLineRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
		}
	}
}
