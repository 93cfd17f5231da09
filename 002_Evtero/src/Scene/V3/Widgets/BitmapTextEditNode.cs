/*
 * Text edit widget that draws with a bitmap glyph map. The glyph map is loaded by name through the
 * content manager when the node initializes and is cleared from the renderer when it
 * deinitializes.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Text;

namespace Evtero.Scene.V3.Widgets
{
	public class BitmapTextEditNode : AbstractTextEditNode
	{
		public static readonly new PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public readonly IContentManager ContentManager;
		public string FontName;

		public BitmapTextEditNode(Game game, IContentManager contentManager, int capacity) 
			: base(game, capacity) 
		{
			ContentManager = contentManager;
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<BitmapTextEditNode, string>("FontName", (o, v) => o.FontName = v, o => o.FontName, null);
			return AbstractTextEditNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// FontName must be set before initialization. A null or empty name leaves the
			// renderer's glyph map untouched, and later changes take effect only on the next
			// initialization.
			if (!string.IsNullOrEmpty(FontName))
			{
				TextLineRenderer.GlyphMap = ContentManager.Load<BitmapGlyphMap>(FontName);
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			TextLineRenderer.GlyphMap = null;
		}
	}
}
