/*
 * Texture node that loads a Texture2D by name from a content manager on initialize and clears the
 * renderer's texture on deinitialize.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;

namespace Evtero.Scene.V3
{
	public class TextureNode : TextureRendererNode
	{
		public readonly IContentManager ContentManager;

		public string TextureName;

		public TextureNode(Game game, IContentManager manager)
			: base(game)
		{
			ContentManager = manager;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<TextureNode, string>("TextureName", (o, v) => o.TextureName = v, o => o.TextureName);
			return TextureRendererNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// A null or empty TextureName skips loading, leaving the renderer's texture unchanged.
			if (!String.IsNullOrEmpty(TextureName))
				TextureRenderer.Texture = ContentManager.Load<Texture2D>(TextureName);
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();

			// Dropping the reference leaves the renderer without a texture until OnInitialize
			// loads one again.
			TextureRenderer.Texture = null;
		}
	}
}
