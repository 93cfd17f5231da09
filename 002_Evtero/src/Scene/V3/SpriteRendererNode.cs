/*
 * Scene node that draws through any AbstractSpriteRenderer, exposes frame, alignment and size as
 * named properties, and draws at the node's world transform.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class SpriteRendererNode : AbstractNode
	{
		public readonly AbstractSpriteRenderer SpriteRenderer;

		public SpriteRendererNode(Game game, AbstractSpriteRenderer spriteRenderer)
			: base(game)
		{
			SpriteRenderer = spriteRenderer;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			// Enum-typed renderer settings are stored in the map as ints and cast on each set and
			// get, so an int with no matching enum member is still cast without a check.
			map.Register<SpriteRendererNode, int>("Frame", (o, v) => o.SpriteRenderer.Frame = v, (o) => o.SpriteRenderer.Frame);
			map.Register<SpriteRendererNode, int>("HAlignment", (o, v) => o.SpriteRenderer.HorizontalAlignment = (HAlignment)v, (o) => (int)o.SpriteRenderer.HorizontalAlignment);
			map.Register<SpriteRendererNode, int>("VAlignment", (o, v) => o.SpriteRenderer.VerticalAlignment = (VAlignment)v, (o) => (int)o.SpriteRenderer.VerticalAlignment);
			map.Register<SpriteRendererNode, Size>("Size", (o, v) => o.SpriteRenderer.Size = v, (o) => o.SpriteRenderer.Size);
			return AbstractNode.RegisterProperties(map);
		}

		public override void Draw(GameTime time, RenderSupport renderSupport)
		{
			// All placement data comes from the node's TransformModel, and the quads go to the
			// QuadBatch shared through renderSupport.
			SpriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
		}
	}
}
