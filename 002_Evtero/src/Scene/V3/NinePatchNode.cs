/*
 * Sprite node whose renderer is a NinePatchRenderer handed to the base constructor. The node loads
 * its SpriteFrameSheet by SpriteName from the content manager on initialization; a null or empty
 * name skips loading.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;

namespace Evtero.Scene.V3
{
	public class NinePatchNode : SpriteRendererNode
	{
		#region Property map setup

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<NinePatchNode, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName, null);
			return SpriteRendererNode.RegisterProperties(map);
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		#endregion

		public readonly IContentManager ContentManager;
		public string SpriteName;

		/// <summary>
		/// The cast relies on the NinePatchRenderer instance passed to the base constructor being
		/// the one SpriteRenderer returns.
		/// </summary>
		public NinePatchRenderer NinePatchRenderer
		{
			get { return (NinePatchRenderer)SpriteRenderer; }
		}

		#region ( Ctors )

		public NinePatchNode(Game game, IContentManager manager)
			: base(game, new NinePatchRenderer())
		{
			ContentManager = manager;
		}
		#endregion

		#region ( ContainerNode redefinition )

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// Loaded only here, so SpriteName must be set before the node initializes.
			if (!string.IsNullOrEmpty(SpriteName))
				SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
		}

		#endregion
	}
}
