/*
 * Base node for multiline text. It owns a TextBlockRenderer and draws it with the node's world
 * position, origin, transform and colour through the quad batch. The property map exposes the
 * renderer's layout, spacing, clipping, kerning, alignment, text and size settings by name.
 * Subclasses shown here assign TextRenderer.GlyphMap during their own initialization.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class MultilineTextRendererNode : AbstractNode
	{
		#region Property map setup

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			// Enum settings are stored in the map as int and cast in both directions, so any
			// integer written is cast to the enum.
			map.Register<MultilineTextRendererNode, int>("StretchMode", (o, v) => o.TextRenderer.StretchMode = (StretchMode)v, o => (int)o.TextRenderer.StretchMode, 0);
			map.Register<MultilineTextRendererNode, int>("StretchDirection", (o, v) => o.TextRenderer.StretchDirection = (StretchDirection)v, o => (int)o.TextRenderer.StretchDirection, 0);
			// The int and float entries share one renderer property; the int getter truncates, so
			// a LineSpacing of 2.7 reads back as 2 here but as 2.7 through LineSpacingF.
			map.Register<MultilineTextRendererNode, int>("LineSpacing", (o, v) => o.TextRenderer.LineSpacing = v, o => (int)o.TextRenderer.LineSpacing, 0);
			// The name "Spacing" maps to the renderer's LetterSpacing, not to line spacing.
			map.Register<MultilineTextRendererNode, int>("Spacing", (o, v) => o.TextRenderer.LetterSpacing = v, o => (int)o.TextRenderer.LetterSpacing, 0);
			map.Register<MultilineTextRendererNode, float>("LineSpacingF", (o, v) => o.TextRenderer.LineSpacing = v, o => o.TextRenderer.LineSpacing, 0f);
			map.Register<MultilineTextRendererNode, float>("SpacingF", (o, v) => o.TextRenderer.LetterSpacing = v, o => o.TextRenderer.LetterSpacing, 0f);
			map.Register<MultilineTextRendererNode, bool>("HorizontalClip", (o, v) => o.TextRenderer.HorizontalClip = v, o => o.TextRenderer.HorizontalClip, false);
			map.Register<MultilineTextRendererNode, bool>("VerticalClip", (o, v) => o.TextRenderer.VerticalClip = v, o => o.TextRenderer.VerticalClip, false);
			map.Register<MultilineTextRendererNode, bool>("UseKerning", (o, v) => o.TextRenderer.UseKerning = v, o => o.TextRenderer.UseKerning, false);
			map.Register<MultilineTextRendererNode, bool>("UseAdvance", (o, v) => o.TextRenderer.UseAdvance = v, o => o.TextRenderer.UseAdvance, false);
			map.Register<MultilineTextRendererNode, int>("HAlignment", (o, v) => o.TextRenderer.HorizontalAlignment = (HAlignment)v, o => (int)o.TextRenderer.HorizontalAlignment, 0);
			map.Register<MultilineTextRendererNode, int>("VAlignment", (o, v) => o.TextRenderer.VerticalAlignment = (VAlignment)v, o => (int)o.TextRenderer.VerticalAlignment, 0);
			map.Register<MultilineTextRendererNode, bool>("VerticalJustify", (o, v) => o.TextRenderer.VerticalJustify = v, o => o.TextRenderer.VerticalJustify, false);
			
			// Text defaults to an empty string, while the two Size entries default to a new Size.
			map.Register<MultilineTextRendererNode, string>("Text", (o, v) => o.TextRenderer.Text = v, o => o.TextRenderer.Text, string.Empty);
			map.Register<MultilineTextRendererNode, Size>("FormatBounds", (o, v) => o.TextRenderer.FormatBounds = v, o => o.TextRenderer.FormatBounds, new Size());
			map.Register<MultilineTextRendererNode, Size>("Size", (o, v) => o.TextRenderer.Size = v, o => o.TextRenderer.Size, new Size());
			
			return AbstractNode.RegisterProperties(map);
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		#endregion

		/// <summary>
		/// Readonly and created in the constructor; subclasses change only its GlyphMap, never the
		/// renderer itself.
		/// </summary>
		public readonly TextBlockRenderer TextRenderer;

		#region ( Ctors )

		public MultilineTextRendererNode(Game game)
			: base(game)
		{
			TextRenderer = new TextBlockRenderer();
		}
		#endregion

		#region ( AbstractTransformNode redefinition )

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// Text goes through the quad batch, whereas MeshRendererNode uses the mesh batch.
			TextRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
		}
		#endregion
	}
}
