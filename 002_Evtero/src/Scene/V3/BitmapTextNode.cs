/*
 * Draws text with a bitmap font. The node builds its own TextLineRenderer. It loads the glyph map
 * named by FontName through the content manager when initialized and clears it when deinitialized.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Renderers;
using Evtero.Text;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// ビットマップフォント使用のテキストを描画するテキストノード。
	/// </summary>
	public class BitmapTextNode : TextRendererNode
	{
		public new static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		public readonly IContentManager ContentManager;
		public string FontName;
		
		public BitmapTextNode(Game game, IContentManager manager) : base(game, new TextLineRenderer())
		{
			ContentManager = manager;
		}
		
		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		
		/// <summary>
		/// 引数に指定されたマップにプロパティを登録し、そのマップを返す。
		/// </summary>
		protected new static PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<BitmapTextNode, string>(
				"FontName",
				(o, v) => o.FontName = v,
				o => o.FontName,
				null);

			return TextRendererNode.RegisterProperties(map);
		}
		
		/// <summary>
		/// 通常のテキストレンダラ
		/// </summary>
		public TextLineRenderer NormalTextLineRenderer
		{
			// The constructor passes a TextLineRenderer to the base, and this cast relies on that.
			get { return (TextLineRenderer)TextLineRenderer; }
		}
		
		protected override void OnInitialize()
		{
			base.OnInitialize();
			
			// FontName must be set before initialization. A null or empty name leaves the glyph
			// map untouched, and later changes take effect only on the next initialize.
			if (!string.IsNullOrEmpty(FontName))
			{
				NormalTextLineRenderer.GlyphMap = ContentManager.Load<BitmapGlyphMap>(FontName);
			}
		}
		
		protected override void OnDeinitialize()
		{
			base.OnDeinitialize();
			
			NormalTextLineRenderer.GlyphMap = null;
		}
	}
}
