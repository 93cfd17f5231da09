/*
 * Implements a scrollable viewport: content is added to an internal `ContentView` child, and
 * scrolling moves that child by the negated offset. Touch down, move, up and cancel events feed a
 * `ScrollBehavior`, and a wheel event feeds it as a single down/up pair. Both that behavior and
 * the `ScrollToBehavior` report positions through `SetContentOffset`, which moves the content,
 * updates the optional scroll bars and raises `Scroll`. When a scroll ends, the position is
 * rounded and the bars are hidden. A separate `TapBehaviour` receives every touch in local
 * coordinates, and viewport or content size changes must be pushed to the scroll behavior and the
 * bars through `SetParams` and `UpdateScrollBarParams`.
 */
using System;
using Evtero;
using Evtero.Components;
using Evtero.Events;

namespace Evtero.Scene.V2.Widgets
{
  public class ScrollArea : SceneObject
  {
    public static float DefaultWheelSensitivity = 1.0f;

    /// <summary>
    /// The length of one frame at 60 fps in milliseconds; it is passed as the frame time for drag
    /// moves and releases.
    /// </summary>
    private const float DefaultFrameTime = 16.666666f;

    /// <summary>
    /// The last touch sample of an active drag; null means no drag is being tracked, for example
    /// after a wheel event or after the finger left the area.
    /// </summary>
    private Evtero.Input.Touch _prevTouch;
    private TapBehaviour _tapBehaviour;
    private ScrollBehavior _scrollBehavior;
    private ScrollToBehavior _scrollToBehavior;

    private IScrollBar _hBar;
    private IScrollBar _vBar;

    protected SceneObject ContentView;

    private bool _isScrolling;
    /// <summary>
    /// Compared against the squared distance from the initial touch, so this equals 15 units of
    /// travel: a move of (9,12) gives 81+144=225, which does not start scrolling, while (9,13)
    /// gives 250 and does.
    /// </summary>
    const float MoveThreshold = 225f;

    public float WheelSensitivity;

    public ScrollArea(Game game, Size contentSize)
      : base(game)
    {
      IsTouchable = true;

      WheelSensitivity = DefaultWheelSensitivity;

      // All content goes under this child, so scrolling only needs to change its position; its
      // bounding rect is the content size.
      ContentView = new SceneObject(game);
      ContentView.BoundingRect = new Rectangle(0, 0, contentSize.Width, contentSize.Height);
      AddChild(ContentView);

      // Assigned through the properties rather than the fields, so the event handlers get
      // subscribed. At this point `BoundingRect` may still be empty, which is why `OnInitialize`
      // sends the sizes again.
      TapBehaviour = new DefaultTapBehaviour();
      ScrollBehaviour = new BounceableScrollBehavior(FramePulse);
      ScrollToBehaviour = new InterpolateScrollToBehavior(FramePulse);


      TapBehaviour.Threshold = MoveThreshold;
    }

    public event Action<Vector2D> Scroll;


    protected override void OnInitialize()
    {
      base.OnInitialize();

      // An area without an explicit size fills its parent's bounds, and the touchable area
      // defaults to those bounds.
      if (this.BoundingRect.IsEmpty && this.Parent != null)
        this.BoundingRect = this.Parent.BoundingRect;
      if (this.TouchableArea.IsEmpty)
        this.TouchableArea = this.BoundingRect;

      UpdateScrollBarParams();
      _scrollBehavior.SetParams(BoundingRect.Size, ContentView.BoundingRect.Size);
    }

    /// <summary>
    /// Stops any drag or fling first so the two behaviors don't both move the content, then
    /// animates from the current offset.
    /// </summary>
    public void ScrollTo(Vector2D offset)
    {
      _scrollBehavior.Cancel();
      _scrollToBehavior.Begin(ContentOffset, offset);
    }

    public void AddContent(SceneObject item)
    {
      if (item != null)
        ContentView.AddChild(item);
    }

    public void RemoveContent(SceneObject item, ComponentRemoveMode mode)
    {
      if (item != null)
        ContentView.RemoveChild(item, mode);
    }

    public Size ViewportSize
    {
      get { return BoundingRect.Size; }
      // Only acts on a real change. The null check covers a scroll behavior that has been replaced
      // with null.
      set
      {
        if (!BoundingRect.Size.Equals(value))
        {
          this.BoundingRect = new Rectangle(value);
          UpdateScrollBarParams();
          if (_scrollBehavior != null)
            _scrollBehavior.SetParams(BoundingRect.Size, ContentView.BoundingRect.Size);
        }
      }
    }

    /// <summary>
    /// Despite its name, this replaces the whole bounding rectangle of `ContentView`, not just its
    /// size.
    /// </summary>
    public Rectangle ContentSize
    {
      get { return ContentView.BoundingRect; }
      set
      {
        if (!ContentView.BoundingRect.Equals(value))
        {
          ContentView.BoundingRect = value;
          UpdateScrollBarParams();
          if (_scrollBehavior != null)
            _scrollBehavior.SetParams(BoundingRect.Size, ContentView.BoundingRect.Size);
        }
      }
    }

    /// <summary>
    /// The offset is the negated content position: an offset of (0,100) puts the content at y =
    /// -100, meaning it is scrolled down by 100.
    /// </summary>
    public Vector2D ContentOffset
    {
      get { return new Vector2D(-ContentView.TransformModel.Position.X, -ContentView.TransformModel.Position.Y); }
      set
      {
        ContentView.TransformModel.Position = new Vector2D(-value.X, -value.Y);
        UpdateScrollBars();
        if (Scroll != null)
          Scroll(value);
      }
    }

    private void SetContentOffset(Vector2D offset)
    {
      ContentOffset = offset;
    }

    public TapBehaviour TapBehaviour
    {
      get { return _tapBehaviour; }
      // Unsubscribes from the old behaviour before swapping, so a replaced behaviour no longer
      // calls into this area.
      set
      {
        if (_tapBehaviour != null)
        {
          _tapBehaviour.PointTouch -= OnPointTouch;
          _tapBehaviour.PointTouchUp -= OnPointTouchUp;
        }
        _tapBehaviour = value;
        if (_tapBehaviour != null)
        {
          _tapBehaviour.PointTouch += OnPointTouch;
          _tapBehaviour.PointTouchUp += OnPointTouchUp;
        }
      }
    }

    /// <summary>
    /// Overridable hooks for taps that the tap behaviour detects; they do nothing here.
    /// </summary>
    protected virtual void OnPointTouch(Vector2D point)
    {
      ;
    }

    protected virtual void OnPointTouchUp(Vector2D point)
    {
      ;
    }

    protected override void ProceedToChildren(Event e)
    {
      // Pointer events outside the area never reach the children. Events of any other kind are
      // always passed on.
      var ptrEvent = e as AbstractPointerEvent;
      if (ptrEvent != null)
      {
        if (IsInPoint(ptrEvent.Touch.Location))
        {
          base.ProceedToChildren(e);

          // it should only be the scroll area children
          // in the components any pointerevent will not consume the event,
          // however here we cosume the pointer event only for taking of the priority
          if (e is AbstractTouchEvent)
            e.Ignore();
        }
      }
      else
      {
        base.ProceedToChildren(e);
      }
    }

    public override void ProcessEvent(Event e)
    {
      // Touch events go to the content first and are then marked ignored, before the base handles
      // them for the area itself.
      var touchEvent = e as AbstractTouchEvent;
      if (touchEvent != null)
      {
        ContentView.SendEvent(e);
        e.Ignore();
      }

      base.ProcessEvent(e); // handles self
    }

    public override void DispatchEvent(Event e)
    {
      var wEvent = e as WheelEvent;
      // A wheel event over the area ends any tracked drag and sends a cancel to the content, so
      // children drop pending touches.
      if (wEvent != null && IsInPoint(wEvent.Touch.Location))
      {
        _prevTouch = null;

        ContentView.SendEvent(new CancelTouchEvent(wEvent.Touch));
        ShowScrollBars();

        float wdelta = WheelSensitivity * wEvent.WheelDelta;

        float offsetX = wdelta, offsetY = wdelta;

        // If the content already fits along the wheel's axis, the delta is applied to the other
        // axis. For example, a vertical wheel over a 300-high viewport with 200-high content gives
        // offsetY = 0 and scrolls horizontally by the wheel delta.
        if (wEvent.Direction == Direction.Vertical)
        {
          if (BoundingRect.Height >= ContentView.BoundingRect.Height)
            offsetY = 0;
          else
            offsetX = 0;
        }
        else if (wEvent.Direction == Direction.Horizontal)
        {
          if (BoundingRect.Width >= ContentView.BoundingRect.Width)
            offsetX = 0;
          else
            offsetY = 0;
        }

        // Simulates a press at the current position and an immediate release that uses the wheel
        // delta as the movement, with a frame time of 1.
        _scrollBehavior.Down(ContentView.TransformModel.Position);
        _scrollBehavior.Up(ContentView.TransformModel.Position, offsetX, offsetY, 1);
        wEvent.Accept();
      }
      base.DispatchEvent(e);
    }

    protected override void OnTouch(AbstractTouchEvent e)
    {
      base.OnTouch(e);
      var touchEvent = e as TouchEvent;
      var moveEvent = e as MoveEvent;
      var upEvent = e as UpEvent;
      var cancelEvent = e as CancelTouchEvent;

      if (touchEvent != null)
      {
        _prevTouch = e.Touch;
        // A new press records the start of a drag, resets the scrolling flag and stops any running
        // scroll-to animation.
        _scrollBehavior.Down(ContentView.TransformModel.Position);
        _isScrolling = false;
        _scrollToBehavior.Cancel();
      }
      else if (moveEvent != null)
      {
        if (_prevTouch != null)
        {
          // The delta since the previous sample is in world space; it is converted to the area's
          // local space before it reaches the scroll behavior.
          var dv = new Vector2D(moveEvent.MoveTouch.Location.X - _prevTouch.Location.X,
            moveEvent.MoveTouch.Location.Y - _prevTouch.Location.Y);
          ApplyWorldTransform(ref dv);
          if (IsInPoint(moveEvent.MoveTouch.Location))
          {
            if (!_isScrolling)
            {
              // The threshold uses the distance from the original touch point rather than the
              // per-step delta. Once it is exceeded, children get a cancel and are blocked, so a
              // drag over content doesn't end in a tap.
              var from = moveEvent.Touch.Location;
              var to = moveEvent.MoveTouch.Location;
              float dx = from.X - to.X, dy = from.Y - to.Y;
              dx *= dx;
              dy *= dy;
              _isScrolling = dx + dy > MoveThreshold;

              if (_isScrolling)
              {
                ContentView.SendEvent(new CancelTouchEvent(moveEvent.Touch));
                ContentView.BlockEvents = true;
                ShowScrollBars();
              }
            }

            _scrollBehavior.Move(ContentView.TransformModel.Position, dv.X, dv.Y, DefaultFrameTime);
            _prevTouch = moveEvent.MoveTouch;
          }
          else
          {
            // Moving outside the area counts as a release with the last delta, which ends the drag
            // and unblocks the content.
            _scrollBehavior.Up(ContentView.TransformModel.Position, dv.X, dv.Y, DefaultFrameTime);
            _isScrolling = false;
            _prevTouch = null;
            ContentView.BlockEvents = false;
          }
        }
      }
      else if (upEvent != null)
      {
        if (_prevTouch != null)
        {
          var dv = new Vector2D(upEvent.UpTouch.Location.X - _prevTouch.Location.X,
            upEvent.UpTouch.Location.Y - _prevTouch.Location.Y);
          ApplyWorldTransform(ref dv);
          _scrollBehavior.Up(ContentView.TransformModel.Position, dv.X, dv.Y, DefaultFrameTime);
          _prevTouch = null;
          _isScrolling = false;
          ContentView.BlockEvents = false;
        }
      }
      else if (cancelEvent != null)
      {
        if (_prevTouch != null)
        {
          // A cancel releases with zero movement and zero frame time.
          _scrollBehavior.Up(ContentView.TransformModel.Position, 0, 0, 0);
          _prevTouch = null;
          _isScrolling = false;
          ContentView.BlockEvents = false;
        }
      }

      // The tap behaviour sees every event in local coordinates, even during a scroll. A cancel is
      // reported to it as an up at the touch's original location.
      if (touchEvent != null)
      {
        Vector2D ws, ls;
        ws = new Vector2D(e.Touch.Location);
        ls = TransformWorldToLocal(ws);
        _tapBehaviour.OnDown(ls);
      }
      else if (moveEvent != null)
      {
        Vector2D ws0, ws1, ls0, ls1;
        ws0 = new Vector2D(moveEvent.Touch.Location);
        ls0 = TransformWorldToLocal(ws0);
        ws1 = new Vector2D(moveEvent.MoveTouch.Location);
        ls1 = TransformWorldToLocal(ws1);
        _tapBehaviour.OnMove(ls0, ls1);
      }
      else if (upEvent != null)
      {
        Vector2D ws, ls;
        ws = new Vector2D(upEvent.UpTouch.Location);
        ls = TransformWorldToLocal(ws);
        _tapBehaviour.OnUp(ls);
      }
      else if (cancelEvent != null)
      {
        Vector2D ws, ls;
        ws = new Vector2D(cancelEvent.Touch.Location);
        ls = TransformWorldToLocal(ws);
        _tapBehaviour.OnUp(ls);
      }

      e.Accept(this);
    }

    /// <summary>
    /// Multiplies the delta by the inverse of the world transform, so that under a uniform world
    /// scale of 2 a 20-unit screen drag becomes 10 local units. A singular transform (determinant
    /// 0) leaves the delta unchanged.
    /// </summary>
    private void ApplyWorldTransform(ref Vector2D dv)
    {
      float det = TransformModel.worldTransform.Determinant();

      if (det != 0)
      {
        Matrix2D inverseTransform;
        Matrix2D.Invert(det, ref TransformModel.worldTransform, out inverseTransform);

        Matrix2D.Multiply(ref inverseTransform, ref dv, out dv);
      }
    }

    public ScrollToBehavior ScrollToBehaviour
    {
      get { return _scrollToBehavior; }
      set
      {
        if (_scrollToBehavior != null)
        {
          _scrollToBehavior.ChangePosition -= SetContentOffset;
          _scrollToBehavior.ScrollFinished -= OnScrollFinished;
        }

        _scrollToBehavior = value;

        if (_scrollToBehavior != null)
        {
          _scrollToBehavior.ChangePosition += SetContentOffset;
          _scrollToBehavior.ScrollFinished += OnScrollFinished;
        }
      }
    }

    public ScrollBehavior ScrollBehaviour
    {
      get { return _scrollBehavior; }
      // Sizes are pushed to the new behavior before its events are subscribed.
      set
      {
        if (_scrollBehavior != null)
        {
          _scrollBehavior.ChangePosition -= SetContentOffset;
          _scrollBehavior.ScrollFinished -= OnScrollFinished;
        }

        _scrollBehavior = value;

        if (_scrollBehavior != null)
        {
          _scrollBehavior.SetParams(BoundingRect.Size, ContentView.BoundingRect.Size);
          _scrollBehavior.ChangePosition += SetContentOffset;
          _scrollBehavior.ScrollFinished += OnScrollFinished;
        }
      }
    }

    /// <summary>
    /// Writes the rounded position straight to the transform (e.g. -120.6 becomes -121), so this
    /// final adjustment neither raises `Scroll` nor moves the bars.
    /// </summary>
    void OnScrollFinished()
    {
      var p = ContentView.TransformModel.Position;
      var rx = (float)Math.Round(p.X);
      var ry = (float)Math.Round(p.Y);
      ContentView.TransformModel.Position = new Vector2D(rx, ry);
      HideScrollBars();
    }

    public IScrollBar HorizontalBar
    {
      get { return _hBar; }
      set
      {
        _hBar = value;
        // Before initialization `OnInitialize` sizes the bars itself, so the update is deferred
        // until then.
        if (IsInitialized)
          UpdateScrollBarParams();
      }
    }

    public IScrollBar VerticalBar
    {
      get { return _vBar; }
      set
      {
        _vBar = value;
        if (IsInitialized)
          UpdateScrollBarParams();
      }
    }

    /// <summary>
    /// The bars receive the raw content position, which is the negated offset.
    /// </summary>
    private void UpdateScrollBars()
    {
      if (_hBar != null) _hBar.UpdatePosition(ContentView.TransformModel.Position);
      if (_vBar != null) _vBar.UpdatePosition(ContentView.TransformModel.Position);
    }

    private void ShowScrollBars()
    {
      if (_hBar != null) _hBar.Show();
      if (_vBar != null) _vBar.Show();
    }

    private void HideScrollBars()
    {
      if (_hBar != null) _hBar.Hide();
      if (_vBar != null) _vBar.Hide();
    }

    private void UpdateScrollBarParams()
    {
      if (_hBar != null)
      {
        _hBar.UpdateSize(BoundingRect.Size, ContentView.BoundingRect.Size);
        _hBar.UpdatePosition(ContentView.TransformModel.Position);
      }
      if (_vBar != null)
      {
        _vBar.UpdateSize(BoundingRect.Size, ContentView.BoundingRect.Size);
        _vBar.UpdatePosition(ContentView.TransformModel.Position);
      }
    }
  }
}
