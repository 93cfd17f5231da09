/*
 * Scroll bar whose sprite sheet is named by SpriteName, which is registered as a property together
 * with the base bar's properties. At initialization the sheet is loaded through the content
 * manager and given to the renderer; this is skipped when the name is null or empty.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Scene.V3.Widgets
{

	public class SpriteContentScrollBarNode : SpriteRendererScrollBarNode
	{
		public readonly IContentManager ContentManager;
		public string SpriteName;

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			// The default is null, and the base bar's entries are added after this class's own.
			map.Register<SpriteContentScrollBarNode, string>("SpriteName", (o, v) => o.SpriteName = v, (o) => o.SpriteName, null);
			return AbstractScrollBarNode.RegisterProperties(map);
		}
		
		public SpriteContentScrollBarNode(Game game, AbstractBarStrategy strategy, Direction direction, AbstractSpriteRenderer spriteRenderer, IContentManager manager)
			: base(game, strategy, direction, spriteRenderer)
		{
			ContentManager = manager;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (!string.IsNullOrEmpty(SpriteName))
			{
				AbstractSpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
			}
		}
	}

}
