/*
 * Sprite node that loads its frame sheet by name from a content manager when initialized. It
 * exposes the concrete SpriteRenderer's stretch settings as properties on top of those inherited
 * from SpriteRendererNode.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class SpriteNode : SpriteRendererNode
	{
		public readonly IContentManager ContentManager;

		public string SpriteName;

		public SpriteNode(Game game, IContentManager contentManager)
			: base(game, new SpriteRenderer())
		{
			ContentManager = contentManager;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<SpriteNode, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName);
			map.Register<SpriteNode, int>("StretchMode", (o, v) => o.NormalSpriteRenderer.StretchMode = (StretchMode)v, o => (int)o.NormalSpriteRenderer.StretchMode, 0);
			map.Register<SpriteNode, int>("StretchDirection", (o, v) => o.NormalSpriteRenderer.StretchDirection = (StretchDirection)v, o => (int)o.NormalSpriteRenderer.StretchDirection, 0);
			return SpriteRendererNode.RegisterProperties(map);
		}

		/// <summary>
		/// The cast holds because the constructor always passes a new SpriteRenderer to the base.
		/// </summary>
		public SpriteRenderer NormalSpriteRenderer
		{
			get { return (SpriteRenderer)SpriteRenderer; }
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// With a null or empty SpriteName nothing is loaded and the renderer keeps whatever
			// sheet it had, so the name must be set before initialization to take effect.
			if (!String.IsNullOrEmpty(SpriteName))
				SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
		}
	}
}
