using Evtero.Components;
using Evtero.Content;
using Evtero.Text;

namespace Evtero.Scene.V3
{
	public class MultilineBitmapTextNode : MultilineTextRendererNode
	{
		#region Property map

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MultilineBitmapTextNode, string>("FontName", (o, v) => o.FontName = v, o => o.FontName, null);
			return MultilineTextRendererNode.RegisterProperties(map);
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		#endregion

		public readonly IContentManager ContentManager;
		public string FontName;


		#region ( Ctors )

		public MultilineBitmapTextNode(Game game, IContentManager manager)
			: base(game)
		{
			ContentManager = manager;
		}

		#endregion

		#region ( ContainerNode redefinition )

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// A null or empty FontName skips loading and leaves the renderer's current glyph map
			// in place.
			if (!string.IsNullOrEmpty(FontName))
				TextRenderer.GlyphMap = ContentManager.Load<BitmapGlyphMap>(FontName);
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			// Clears only the renderer's reference; this method does not dispose the map object.
			TextRenderer.GlyphMap = null;
		}

		#endregion
	}
}
