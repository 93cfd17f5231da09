/*
 * Draws a line of text with a TrueType glyph map. FontName, FontSize, Bold and PremultAlpha can be
 * set directly or through the property map. At initialization, the glyph map named by FontName is
 * loaded, given the current bold and size values, and attached to the line renderer. At
 * deinitialization, it is detached and disposed. Before loading, the Bold and FontSize setters
 * only store their values, so anything set early is applied when the map loads.
 */
using Evtero;
using Evtero.Scene.V3;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Components;
using Evtero.Text;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// 使用TTF字体的文字节点
	/// </summary>
	public class TtfTextNode : TextRendererNode
	{
		private bool _bold;
		private int _fontSize;
		/// <summary>
		/// Stays null until OnInitialize loads a font, and also when no FontName is given.
		/// </summary>
		private TtfGlyphMap _glyphMap;

		/// <summary>
		/// 内容管理器
		/// </summary>
		public readonly Evtero.Content.IContentManager ContentManager;
		/// <summary>
		/// 字库名字
		/// </summary>
		public string FontName;
		/// <summary>
		/// 应用通道
		/// </summary>
		public bool PremultAlpha;

		/// <summary>
		/// 构造函数
		/// </summary>
		public TtfTextNode(Game game, Evtero.Content.IContentManager contentManager)
			: base(game, new TextLineRenderer())
		{
			PremultAlpha = true;
			// Set through the property, so _fontSize becomes 16; _glyphMap is still null here, so
			// nothing is pushed to it.
			FontSize = 16;

			ContentManager = contentManager;
		}

		public override Evtero.Components.PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<TtfTextNode, string>("FontName",
				(o, v) => o.FontName = v,
				o => o.FontName, default(string));

			map.Register<TtfTextNode, int>("FontSize",
				(o, v) => o.FontSize = v,
				o => o._fontSize, default(int));

			map.Register<TtfTextNode, bool>("PremultAlpha",
				(o, v) => o.PremultAlpha = v,
				o => o.PremultAlpha, default(bool));

			map.Register<TtfTextNode, bool>("Bold",
				(o, v) => o.Bold = v,
				o => o._bold, default(bool));

			return TextRendererNode.RegisterProperties(map);
		}

		/// <summary>
		/// 是否显示为粗体
		/// </summary>
		/// <value><c>true</c> if bold; otherwise, <c>false</c>.</value>
		public bool Bold
		{ 
			get { return _bold; }
			set
			{
				// Assigning the same value does nothing, so the glyph map is not written again.
				if (_bold != value)
				{
					_bold = value;

					if (_glyphMap != null)
					{
						_glyphMap.Bold = value;
					}
				}
			}
		}

		/// <summary>
		/// 字体尺寸
		/// </summary>
		public int FontSize
		{ 
			get { return _fontSize; }
			set
			{
				if (_fontSize != value)
				{
					_fontSize = value;

					if (_glyphMap != null)
					{
						_glyphMap.Size = value;
					}
				}
			}
		}

		/// <summary>
		/// 文字渲染器
		/// </summary>
		public Evtero.Renderers.TextLineRenderer NormalTextLineRenderer
		{
			get
			{
				return (Evtero.Renderers.TextLineRenderer)this.TextLineRenderer;
			}
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			if (!string.IsNullOrEmpty(FontName))
			{
				_glyphMap = ContentManager.Load<TtfGlyphMap>(FontName);
				if (_glyphMap != null)
				{
					// Applies Bold and FontSize values that were set before the map existed.
					_glyphMap.Bold = _bold;
					_glyphMap.Size = _fontSize;

					NormalTextLineRenderer.GlyphMap = _glyphMap;
				}
			}
		}

		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();

			// The renderer is detached first so it no longer refers to the glyph map that is
			// disposed next.
			NormalTextLineRenderer.GlyphMap = null;
			if (_glyphMap != null)
			{
				_glyphMap.Dispose();
			}
		}
	}
}
