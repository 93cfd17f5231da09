/*
 * Draws a scroll bar slider with a sprite, sizing and placing it along one direction from the
 * viewport/content ratio. `UpdateScrollBarParams` caches the track, content and viewport lengths
 * for that direction, and `UpdatePosition` uses these cached values, so it must run after them.
 * Overscroll shrinks the slider instead of moving it past the track ends. `DrawSelf` stretches the
 * sprite to the bounding rect computed in `UpdatePosition`.
 */
using System;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Scene;

namespace Evtero.Scene.V2.Widgets
{
  /// <summary>
  /// Scroll bar with texture output.
  /// </summary>
  public class ScrollBar : AbstractScrollBar
  {
    /// <summary>
    /// The smallest slider length, used however long the content is.
    /// </summary>
    public static int MinimalBarSize = 10;

    readonly AbstractSpriteRenderer _spriteRenderer;

    int _orientedScrollSliderSize;
    int _orientedContentSize;
    int _orientedViewPort;

    public readonly IContentManager ContentManager;
    public string SpriteName;

    public ScrollBar(Game game, IContentManager manager, AbstractSpriteRenderer spriteRenderer,
                     Direction direction)
      : base(game, direction)
    {
      _spriteRenderer = spriteRenderer;
      ContentManager = manager;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();

      // The sprite sheet is only loaded if `SpriteName` is set before initialization.
      if (!string.IsNullOrEmpty(SpriteName))
        _spriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
    }

    protected override void UpdateScrollBarParams(Size scrollSliderSize, Size contentSize, Size viewPortSize)
    {
      bool isHoriz = Direction == Direction.Horizontal;
      _orientedScrollSliderSize = isHoriz ? scrollSliderSize.Width : scrollSliderSize.Height;
      _orientedContentSize = isHoriz ? contentSize.Width : contentSize.Height;
      _orientedViewPort = isHoriz ? viewPortSize.Width : viewPortSize.Height;
    }

    public override void UpdatePosition(Vector2D contentPosition)
    {
      bool isHoriz = Direction == Direction.Horizontal;
      float pos = isHoriz ? contentPosition.X : contentPosition.Y;

      // Example with content 1000, viewport 200 and track 200 at pos -400: the overscroll checks
      // don't apply, the slider is 200/1000*200 = 40 long, and pos becomes -400*(40-200)/800 = 80.
      float cnt = _orientedContentSize; // size of content
      // top bouncing
      if (pos > 0)
      {
        // Pulled past the top by 50, the content counts as 1050 long with pos 0, so the slider
        // shrinks to 38 and stays at the start.
        cnt += pos;
        pos = 0;
      }
      // bottom bouncing
      if (pos < _orientedViewPort - cnt)
      {
        // At pos -900 (past the bottom by 100), cnt becomes 1100 and pos stays -900. The slider is
        // then 36 long and is placed at -900*(36-200)/900 = 164, flush with the track end.
        cnt = _orientedViewPort - pos;
        pos = _orientedViewPort - cnt;
      }

      int rs2; // result slider size
      // The cast truncates, so 38.09 gives 38.
      rs2 = (int)Math.Max(MinimalBarSize, (float)_orientedViewPort / cnt * _orientedScrollSliderSize);

      pos *= (rs2 - _orientedScrollSliderSize); // scale to factor of scroll bar offset
      // safe scale to avoid 0/0
      if (cnt - _orientedViewPort > 0)
        pos /= (cnt - _orientedViewPort);

      if (isHoriz)
      {
        TransformModel.Position = new Vector2D(pos, 0);
        BoundingRect = new Rectangle(0, 0, rs2, BoundingRect.Height);
      }
      else
      {
        TransformModel.Position = new Vector2D(0, pos);
        BoundingRect = new Rectangle(0, 0, BoundingRect.Width, rs2);
      }
    }

    protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
    {
      // The sprite is stretched to the slider size computed in `UpdatePosition`.
      _spriteRenderer.Size = BoundingRect.Size;
      _spriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform,
                           TransformModel.worldColor, renderSupport.QuadBatch
        );
    }
  }
}
