/*
 * Renders text through a LayeredTextLineRenderer whose layers each draw with a BitmapGlyphMap
 * loaded by name through the content manager. The font names are set through the property map, one
 * per layer. On initialize, each non-empty name is loaded into the layer with the same index. On
 * deinitialize, every layer is cleared. The three-layer subclass only adds a third name property.
 */
using Evtero.Components;
using Evtero.Renderers;
using Evtero.Content;
using Evtero.Text;

namespace Evtero.Scene.V3
{
	public class LayeredBitmap2TextNode : TextRendererNode
	{
		public readonly IContentManager ContentManager;
		public readonly string[] FontNames;

		public LayeredBitmap2TextNode(Game game, IContentManager manager) : this(game, manager, 2)
		{
		}

		/// <summary>
		/// layersCount sizes both the renderer and FontNames, so FontNames[i] always maps to layer
		/// i. For example, 3 gives names 0..2 and layers 0..2.
		/// </summary>
		protected LayeredBitmap2TextNode(Game game, IContentManager manager, int layersCount) : base(
			game, new LayeredTextLineRenderer(layersCount))
		{
			FontNames = new string[layersCount];
			ContentManager = manager;
		}
		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<LayeredBitmap2TextNode, string>("FontName1",
				(o, v) => o.FontNames[0] = v, o => o.FontNames[0], null);
			map.Register<LayeredBitmap2TextNode, string>("FontName2",
				(o, v) => o.FontNames[1] = v, o => o.FontNames[1], null);
			return TextRendererNode.RegisterProperties(map);
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public LayeredTextLineRenderer LayeredTextLineRenderer
		{
			get
			{
				return (LayeredTextLineRenderer)TextLineRenderer;
			}
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			for (int i = 0; i < FontNames.Length; i++)
			{
				// A null or empty name leaves that layer as it was, so unnamed layers get no glyph
				// map.
				if (!string.IsNullOrEmpty(FontNames[i]))
				{
					LayeredTextLineRenderer[i] = ContentManager.Load<BitmapGlyphMap>(FontNames[i]);
				}
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			for (int i = 0; i < FontNames.Length; i++)
			{
				LayeredTextLineRenderer[i] = null;
			}
		}
	}

	public class LayeredBitmap3TextNode : LayeredBitmap2TextNode
	{
		public LayeredBitmap3TextNode(Game game, IContentManager manager) : base(game, manager, 3)
		{
		}
		static new public readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		/// <summary>
		/// The map is built in chain order: FontName3 here, then FontName1 and FontName2, then
		/// TextRendererNode's properties. The third index exists because this class passes 3
		/// layers.
		/// </summary>
		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<LayeredBitmap3TextNode, string>("FontName3",
				(o, v) => o.FontNames[2] = v, o => o.FontNames[2], null);
			return LayeredBitmap2TextNode.RegisterProperties(map);
		}
	}

}
