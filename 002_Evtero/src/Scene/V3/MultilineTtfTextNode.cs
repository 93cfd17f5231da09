/*
 * Multiline text node backed by a TTF glyph map. The map is loaded by FontName when the node
 * initializes. FontSize and Bold are kept in fields and pushed to the loaded map both at load time
 * and on every later change, so they can be set either before or after initialization.
 * Deinitialization detaches the map from the renderer and disposes it.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Text;

namespace Evtero.Scene.V3
{
	public class MultilineTtfTextNode : MultilineTextRendererNode
	{
		#region Property map

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<MultilineTtfTextNode, string>("FontName", (o, v) => o.FontName = v, o => o.FontName, null);
			// The FontSize and Bold getters read the backing fields directly, while the setters go
			// through the properties so that a loaded map is updated as well.
			map.Register<MultilineTtfTextNode, int>("FontSize", (o, v) => o.FontSize = v, o => o._fontSize, 0);
			map.Register<MultilineTtfTextNode, bool>("PremultAlpha", (o, v) => o.PremultAlpha = v, o => o.PremultAlpha, false);
			map.Register<MultilineTtfTextNode, bool>("Bold", (o, v) => o.Bold = v, o => o._bold, false);
			return MultilineTextRendererNode.RegisterProperties(map);
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		#endregion

		private bool _bold;
		/// <summary>
		/// Size used for a loaded map until FontSize is set.
		/// </summary>
		private int _fontSize = 16;
		private TtfGlyphMap _glyphMap;

		public readonly IContentManager ContentManager;
		public string FontName;
		public bool PremultAlpha = true;

		#region ( Ctors )

		public MultilineTtfTextNode(Game game, IContentManager manager)
			: base(game)
		{
			ContentManager = manager;
		}

		#endregion

		public bool Bold
		{
			get { return _bold; }
			set
			{
				// Equal values return early, so the glyph map is only touched on a real change.
				if (_bold != value)
				{
					_bold = value;
					if (_glyphMap != null)
						_glyphMap.Bold = value;
				}
			}
		}

		public int FontSize
		{
			get { return _fontSize; }
			set
			{
				if (_fontSize != value)
				{
					_fontSize = value;
					if (_glyphMap != null)
						_glyphMap.Size = value;
				}
			}
		}


		#region ( ContainerNode redefinition )

		protected override void OnInitialize()
		{
			base.OnInitialize();
			if (!string.IsNullOrEmpty(FontName))
			{
				// The map's Bold and Size are set from the fields before it is handed to the
				// renderer.
				_glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
				// A null load result leaves _glyphMap null and the renderer without a glyph map.
				if (_glyphMap != null)
				{
					_glyphMap.Bold = _bold;
					_glyphMap.Size = _fontSize;
					TextRenderer.GlyphMap = _glyphMap;
				}
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			TextRenderer.GlyphMap = null;
			// This node disposes the TTF map it loaded, unlike the bitmap variant, which only
			// clears the reference.
			if (_glyphMap != null)
				_glyphMap.Dispose();
		}

		#endregion
	}
}
