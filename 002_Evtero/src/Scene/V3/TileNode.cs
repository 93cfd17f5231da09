/*
 * Builds a node that tiles several sprite frames into one large image using a TileRenderer that it
 * passes to its base class. The SpriteName and Offset values can be set directly or through the
 * static property map. When the node is initialized, it loads the frame sheet named by SpriteName
 * and gives it to the renderer.
 */
using Evtero;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene.V3;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Components;

namespace Evtero.Scene.V3
{
	/// <summary>
	/// 通过显示若干SpriteFrame来拼接出一张大图
	/// </summary>
	public class TileNode : SpriteRendererNode
	{
		/// <summary>
		/// 内容管理器
		/// </summary>
		public readonly Evtero.Content.IContentManager ContentManager;
		/// <summary>
		/// 帧表名字
		/// </summary>
		public string SpriteName;
	
		/// <summary>
		/// 构造函数
		/// </summary>
		public TileNode(Game game, Evtero.Content.IContentManager manager)
			: base(game, new TileRenderer())
		{
			ContentManager = manager;
		}

		public override Evtero.Components.PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		/// <summary>
		/// Built once, when the type is initialized; GetPropertyMap returns this shared instance
		/// for every TileNode.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		/// <summary>
		/// Hides the base static method: it adds this class's entries first, then passes the same
		/// map to SpriteRendererNode.RegisterProperties so the map also holds the inherited
		/// properties.
		/// </summary>
		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<TileNode, string>("SpriteName",
				(o, v) => o.SpriteName = v,
				o => o.SpriteName, default(string));

			// Offset is not stored on the node; it reads and writes the renderer's own Offset
			// through the cast property below.
			map.Register<TileNode, Evtero.Vector2D>("Offset",
				(o, v) => o.TileRenderer.Offset = v,
				o => o.TileRenderer.Offset, default(Evtero.Vector2D));

			return SpriteRendererNode.RegisterProperties(map);
		}

		public Evtero.Renderers.TileRenderer TileRenderer
		{
			get
			{
				// The cast relies on SpriteRenderer being the TileRenderer given to the base
				// constructor; any other renderer type would throw InvalidCastException.
				return (Evtero.Renderers.TileRenderer)this.SpriteRenderer;
			}
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// A null or empty name leaves the renderer's frame sheet untouched; changing
			// SpriteName after initialization loads nothing until OnInitialize runs again.
			if (!string.IsNullOrEmpty(SpriteName))
			{
				SpriteRenderer.SpriteFrameSheet = ContentManager.Load<Evtero.Graphics.SpriteFrameSheet>(SpriteName);
			}
		}
	}
}
