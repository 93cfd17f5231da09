/*
 * Scroll bars drawn by a sprite renderer. At initialization the renderer's cross-axis size is set
 * from the bar's bounds, or the parent's bounds when those are zero. Its length along the bar then
 * follows the page size given to OnValueChange. Subclasses create a specific renderer type, expose
 * it with a typed property, and some register its settings in their own property maps.
 */
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Scene.V3.Widgets
{
    public class SpriteRendererScrollBarNode : AbstractScrollBarNode
    {
        protected readonly AbstractSpriteRenderer AbstractSpriteRenderer;

        public SpriteRendererScrollBarNode(Game game, AbstractBarStrategy strategy, Direction direction, AbstractSpriteRenderer spriteRenderer)
            : base(game, strategy, direction)
        {
            AbstractSpriteRenderer = spriteRenderer;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (Parent != null)
            {
                // Only runs with a parent. A bar with zero-sized bounds takes its parent's size.
                var size = BoundingRect.Size.IsZero ? Parent.BoundingRect.Size : BoundingRect.Size;
                switch (Direction)
                { 
                    case Direction.Horizontal:
                        AbstractSpriteRenderer.Size.Height = size.Height;
                        break;
                    case Direction.Vertical:
                        AbstractSpriteRenderer.Size.Width = size.Width;
                        break;
                }
            }
        }

		/// <summary>
		/// For example, a horizontal bar given pageSize 80 gets a renderer width of 80, keeping the
		/// height set at initialization.
		/// </summary>
		protected override void OnValueChange(float position, int pageSize, int contentSize)
		{
			base.OnValueChange(position, pageSize, contentSize);

			switch (Direction)
			{ 
			    case Direction.Horizontal:
					AbstractSpriteRenderer.Size.Width = pageSize;
					break;
			    case Direction.Vertical:
					AbstractSpriteRenderer.Size.Height = pageSize;
			        break;
			}
		}

		/// <summary>
		/// Only the renderer is drawn, using the world transform and colour, into the quad batch.
		/// </summary>
		public override void Draw(GameTime time, RenderSupport renderSupport)
        {
			AbstractSpriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
        }

    }

	public class SpriteScrollBarNode : SpriteContentScrollBarNode
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			// Enum settings are stored as ints and cast back, with 0 as the default.
			map.Register<SpriteScrollBarNode, int>("StretchMode", (o, v) => o.SpriteRenderer.StretchMode = (StretchMode)v, o => (int)o.SpriteRenderer.StretchMode, 0);
			map.Register<SpriteScrollBarNode, int>("StretchDirection", (o, v) => o.SpriteRenderer.StretchDirection = (StretchDirection)v, o => (int)o.SpriteRenderer.StretchDirection, 0);
			// Chaining adds SpriteName and the base bar properties. Each class keeps its own
			// static map, which is why GetPropertyMap is overridden per class.
			return SpriteContentScrollBarNode.RegisterProperties(map);
		}
		
		public SpriteScrollBarNode(Game game, AbstractBarStrategy strategy, Direction direction, IContentManager manager)
			: base(game, strategy, direction, new SpriteRenderer(), manager)
		{
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		
		public SpriteRenderer SpriteRenderer
		{
			get { return (SpriteRenderer)AbstractSpriteRenderer; }
		}
	}

	/// <summary>
	/// This class does not override GetPropertyMap, so it reports the inherited
	/// SpriteContentScrollBarNode map.
	/// </summary>
	public class NinePatchScrollBarNode : SpriteContentScrollBarNode
	{
		public NinePatchScrollBarNode(Game game, AbstractBarStrategy strategy, Direction direction, IContentManager manager)
			: base(game, strategy, direction, new NinePatchRenderer(), manager)
		{
		}

		/// <summary>
		/// The cast matches the renderer created in the constructor.
		/// </summary>
		public NinePatchRenderer SpriteRenderer
		{
			get { return (NinePatchRenderer)AbstractSpriteRenderer; }
		}
	}

    public class TileScrollBarNode : SpriteContentScrollBarNode
    {
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static PropertyMap RegisterProperties(PropertyMap map)
		{
			// The tile offset defaults to the zero vector.
			map.Register<TileScrollBarNode, Vector2D>("Offset", (o, v) => o.SpriteRenderer.Offset = v, (o) => o.SpriteRenderer.Offset, new Vector2D());
			
			return SpriteContentScrollBarNode.RegisterProperties(map);
		}
		
        public TileScrollBarNode(Game game, AbstractBarStrategy strategy, Direction direction, IContentManager manager)
            : base(game, strategy, direction, new TileRenderer(), manager)
        {
        }

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}
		
        public TileRenderer SpriteRenderer
        {
            get { return (TileRenderer)AbstractSpriteRenderer; }
        }
    }

}
