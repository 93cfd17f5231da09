/*
 * Scene node that owns a TextureRenderer, exposes its stretch, source frame and size settings as
 * named properties, and draws it at the node's world transform. TextureNode and TextureSheetNode
 * build on it by supplying the texture.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class TextureRendererNode : AbstractNode
	{
		public readonly TextureRenderer TextureRenderer;

		public TextureRendererNode(Game game)
			: base(game)
		{
			TextureRenderer = new TextureRenderer();
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			// Stretch settings are stored as ints and cast to their enums on set and back on get.
			map.Register<TextureRendererNode, int>("StretchMode", (o, v) => o.TextureRenderer.StretchMode = (StretchMode)v, (o) => (int)o.TextureRenderer.StretchMode);
			map.Register<TextureRendererNode, int>("StretchDirection", (o, v) => o.TextureRenderer.StretchDirection = (StretchDirection)v, (o) => (int)o.TextureRenderer.StretchDirection);
			map.Register<TextureRendererNode, Rectangle>("SourceFrame", (o, v) => o.TextureRenderer.SourceFrame = v, (o) => o.TextureRenderer.SourceFrame);
			map.Register<TextureRendererNode, Size>("Size", (o, v) => o.TextureRenderer.Size = v, (o) => o.TextureRenderer.Size);
			return AbstractNode.RegisterProperties(map);
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// The renderer draws whatever Texture and SourceFrame it holds at this moment, which
			// lets subclasses set them just before calling this.
			TextureRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
		}
	}
}
