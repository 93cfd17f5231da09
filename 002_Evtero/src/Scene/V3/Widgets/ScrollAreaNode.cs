/*
 * Scrolls a content container inside a fixed viewport by moving the container to the negative of
 * the scroll offset. Touch drags, wheel input and programmatic ScrollTo all end in a behaviour
 * object raising ChangePosition, which feeds SetContentOffset. That call moves the container,
 * syncs the optional scroll bars and raises Scroll. Touches are first given to the content's
 * children, then taken away from them with a cancel once a drag passes the move threshold. The
 * viewport and content sizes must be pushed to the scroll behaviour and the bars whenever either
 * changes, and when a behaviour or bar is attached.
 */
using System;
using Evtero.Components;
using Evtero.Events;
using Evtero.Graphics;
using Evtero.Input;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Scene.V3.Widgets
{
	public class ScrollAreaNode : WidgetNode
	{
		/// <summary>
		/// Last touch sample of the current drag. Null means no drag is active, and the move, up
		/// and cancel branches then skip scrolling.
		/// </summary>
		private Touch _prevTouch;
		private TapBehaviour _tapBehaviour;
		private ScrollBehavior _scrollBehavior;
		private ScrollToBehavior _scrollToBehavior;
		private AbstractScrollBarNode _hBar;
		private AbstractScrollBarNode _vBar;
		private Size _viewPortSize;
		protected ContainerNode ContentView;
		/// <summary>
		/// Set once a drag passes the threshold. It is cleared on down, up, cancel, or when the
		/// finger leaves the area.
		/// </summary>
		private bool _isScrolling;
		/// <summary>
		/// Compared against a squared distance, so 225 means 15 units of movement. The same value
		/// is also handed to the tap behaviour.
		/// </summary>
		private const float MoveThreshold = 225;
		/// <summary>
		/// Copied from DefaultWheelSensitivity at construction, so changing the static only affects
		/// areas created afterwards.
		/// </summary>
		public float WheelSensitivity;
		public static float DefaultWheelSensitivity = 1;
		/// <summary>
		/// The behaviours are assigned through their properties so their events get hooked. The
		/// scroll behaviour gets its limits here while the viewport is still zero, and OnInitialize
		/// sends them again.
		/// </summary>
		public ScrollAreaNode(Game game, Size contentSize) :
			base(game)
		{
			WheelSensitivity = DefaultWheelSensitivity;

			ContentView = new ContainerNode(game);
			ContentView.BoundingRect = new Rectangle(0, 0, contentSize.Width, contentSize.Height);
			AddChild(ContentView);

			TapBehaviour = new DefaultTapBehaviour();
			ScrollBehaviour = new BounceableScrollBehavior(FramePulse);
			ScrollToBehaviour = new InterpolateScrollToBehavior(FramePulse);

			// This applies only to the tap behaviour created here; a replacement assigned later
			// keeps its own threshold.
			TapBehaviour.Threshold = MoveThreshold;
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();
			// The viewport falls back first to this node's bounds, then to the parent's, so an
			// area without an explicit size fills its parent.
			if (_viewPortSize.IsZero)
			{
				_viewPortSize = BoundingRect.Size;
			}
			if (_viewPortSize.IsZero && Parent != null)
			{
				_viewPortSize = Parent.BoundingRect.Size;
			}
			// With no touchable area set, the whole viewport becomes touchable, in local
			// coordinates.
			if (TouchableArea.IsEmpty)
			{
				TouchableArea = new Rectangle(0, 0, _viewPortSize.Width, _viewPortSize.Height);
			}
			UpdateScrollBarParams();
			ScrollBehaviour.SetParams(_viewPortSize, ContentView.BoundingRect.Size);
		}

		public void AddContent(AbstractNode item)
		{
			if (item != null)
			{
				ContentView.AddChild(item);
			}
		}

		/// <summary>
		/// Any drag or fling motion is cancelled so that only the interpolation drives the offset,
		/// starting from the current one.
		/// </summary>
		public void ScrollTo(Vector2D offset)
		{
			_scrollBehavior.Cancel();
			_scrollToBehavior.Begin(ContentOffset, offset);
		}

		public void RemoveContent(AbstractNode item, ComponentRemoveMode mode)
		{
			if (item != null)
			{
				ContentView.RemoveChild(item, mode);
			}
		}

		public Size ViewportSize
		{
			get { return _viewPortSize; }
			set
			{
				// Setting an equal size does nothing. Otherwise the bars and the scroll limits are
				// refreshed.
				if (!_viewPortSize.Equals(value))
				{
					_viewPortSize = value;
					UpdateScrollBarParams();
					if (_scrollBehavior != null)
					{
						_scrollBehavior.SetParams(_viewPortSize, ContentView.BoundingRect.Size);
					}
				}
			}
		}

		public Size ContentSize
		{
			get { return ContentView.BoundingRect.Size; }
			set
			{
				if (!ContentView.BoundingRect.Size.Equals(value))
				{
					ContentView.BoundingRect = new Rectangle(0, 0, value.Width, value.Height);
					UpdateScrollBarParams();
					if (_scrollBehavior != null)
					{
						_scrollBehavior.SetParams(_viewPortSize, ContentView.BoundingRect.Size);
					}
				}
			}
		}

		/// <summary>
		/// A positive offset moves the content negative. For example, offset (0, 40) puts the
		/// container at y = -40, showing content row 40 at the viewport top. The setter does not
		/// clamp.
		/// </summary>
		public Vector2D ContentOffset
		{
			get { return new Vector2D(-ContentView.TransformModel.Position.X, -ContentView.TransformModel.Position.Y); }
			set
			{
				ContentView.TransformModel.Position = new Vector2D(-value.X, -value.Y);
				UpdateScrollBars();
				var handler = Scroll;
				if (handler != null) handler(value);
			}
		}

		public event Action<Vector2D> Scroll;

		/// <summary>
		/// Target of every behaviour's ChangePosition, so all scrolling passes through the
		/// ContentOffset setter.
		/// </summary>
		private void SetContentOffset(Vector2D offset)
		{
			ContentOffset = offset;
		}

		public TapBehaviour TapBehaviour
		{
			get { return _tapBehaviour; }
			set
			{
				// The old behaviour is unhooked before the new one is hooked, so only the current
				// instance calls OnPointTouch and OnPointTouchUp.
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
		/// Overridable hooks that receive points already converted to this node's local space.
		/// </summary>
		protected virtual void OnPointTouch(Vector2D point)
		{

		}

		protected virtual void OnPointTouchUp(Vector2D point)
		{
			
		}

		/// <summary>
		/// Pointer events reach the children only when they fall inside this area. Touch events are
		/// then marked ignored after the children have seen them. Events that are not pointer
		/// events always pass through.
		/// </summary>
		protected override void ProceedToChildren(Event e)
		{
			var ev = e as AbstractPointerEvent;
			
			if (ev != null)
			{
				if (IsInPoint(ev.Touch.Location))
				{
					base.ProceedToChildren(e);
					if (e is AbstractTouchEvent)
					{
						e.Ignore();
					}
				}
			}
			else
			{
				base.ProceedToChildren(e);	
			}

		}

		public override void ProcessEvent(Event e)
		{
			// Touch events go to the content first and are then marked ignored before the base
			// processing.
			if (e is AbstractTouchEvent)
			{
				ContentView.SendEvent(e);
				e.Ignore();
			}

			base.ProcessEvent(e);
		}

		/// <summary>
		/// A wheel over the area first ends any drag and cancels the children's touch. It then
		/// makes a Down/Up pair with a time of 1. When the wheel's own axis cannot scroll, the
		/// delta moves to the other axis. For example, with sensitivity 1, delta 3, vertical,
		/// content 500 tall and viewport 300: translationH = 0, giving Up(pos, 0, 3, 1). If the
		/// content were only 200 tall, translationW = 0, giving Up(pos, 3, 0, 1). The base dispatch
		/// runs even when the node is disabled.
		/// </summary>
		public override void DispatchEvent(Event e)
		{
			if (!Disabled)
			{
				var ev = e as WheelEvent;
				if (ev != null && IsInPoint(ev.Touch.Location))
				{
					_prevTouch = null;
					ContentView.SendEvent(new CancelTouchEvent(ev.Touch));
					ShowScrollBars();
					float translationW = WheelSensitivity*ev.WheelDelta;
					float translationH = translationW;
					if (ev.Direction == Direction.Vertical)
					{
						if (_viewPortSize.Height >= ContentView.BoundingRect.Height)
							translationW = 0;
						else
							translationH = 0;
					}
					else if (ev.Direction == Direction.Horizontal)
					{
						if (_viewPortSize.Width >= ContentView.BoundingRect.Width)
							translationH = 0;
						else
							translationW = 0;
					}
					ScrollBehaviour.Down(ContentView.TransformModel.Position);
					ScrollBehaviour.Up(ContentView.TransformModel.Position, translationH, translationW, 1);
					ev.Accept(this);
				}
			}
			base.DispatchEvent(e);
		}

		/// <summary>
		/// First drives scrolling, then feeds the same event to the tap behaviour in local
		/// coordinates. The event is accepted in every case.
		/// </summary>
		protected override void OnTouch(AbstractTouchEvent e)
		{
			var downEvent = e as TouchEvent;
			var moveEvent = e as MoveEvent;
			var upEvent = e as UpEvent;
			var cancel = e as CancelTouchEvent;
			if (downEvent != null)
			{
				_prevTouch = e.Touch;
				ScrollBehaviour.Down(ContentView.TransformModel.Position);
				_isScrolling = false;
				_scrollToBehavior.Cancel();
			}
			else if (moveEvent != null)
			{
				if (_prevTouch != null)
				{
					// Scroll deltas are taken from the previous sample, while the threshold test
					// measures from the touch's start location.
					float scrollingX = moveEvent.MoveTouch.Location.X - _prevTouch.Location.X;
					float scrollingY = moveEvent.MoveTouch.Location.Y - _prevTouch.Location.Y;
					if (IsInPoint(moveEvent.MoveTouch.Location))
					{
						if (!_isScrolling)
						{
							Point p1 = moveEvent.Touch.Location;
							Point p2 = moveEvent.MoveTouch.Location;
							float dx = p1.X - p2.X;
							float dy = p1.Y - p2.Y;
							// For example, dx = 10 and dy = 12 give 244 > 225, so scrolling
							// starts. dx = 9 and dy = 12 give exactly 225, so it does not.
							_isScrolling = dx * dx + dy * dy > MoveThreshold;
							if (_isScrolling)
							{
								// From here the children lose the touch and are blocked, so a drag
								// cannot end as a tap on a child.
								ContentView.SendEvent(new CancelTouchEvent(moveEvent.Touch));
								ContentView.BlockEvents = true;
								ShowScrollBars();
							}
						}
						ScrollBehaviour.Move(ContentView.TransformModel.Position, scrollingX, scrollingY,
						                     moveEvent.MoveTouch.Time - _prevTouch.Time);
						_prevTouch = moveEvent.MoveTouch;
					}
					else
					{
						// Leaving the area counts as a release at that point. Later moves are
						// ignored until the next down, because _prevTouch becomes null.
						ScrollBehaviour.Up(ContentView.TransformModel.Position, scrollingX, scrollingY,
						                   moveEvent.MoveTouch.Time - _prevTouch.Time);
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
					float scrollingX = upEvent.UpTouch.Location.X - _prevTouch.Location.X;
					float scrollingY = upEvent.UpTouch.Location.Y - _prevTouch.Location.Y;
					ScrollBehaviour.Up(ContentView.TransformModel.Position, scrollingX, scrollingY, upEvent.UpTouch.Time - _prevTouch.Time);
					_prevTouch = null;
					_isScrolling = false;
					ContentView.BlockEvents = false;
				}
			}
			else if (cancel != null)
			{
				if (_prevTouch != null)
				{
					// A cancel releases with zero delta and zero time.
					ScrollBehaviour.Up(ContentView.TransformModel.Position, 0 , 0, 0);
					_prevTouch = null;
					_isScrolling = false;
					ContentView.BlockEvents = false;
				}
			}

			// The tap behaviour sees every event, even during a scroll. A cancel is reported to it
			// as an up.
			if (downEvent != null)
			{
				Vector2D a = new Vector2D(e.Touch.Location);
				Vector2D lp = TransformWorldToLocal(a);
				_tapBehaviour.OnDown(lp);
			}
			else if (moveEvent != null)
			{
				Vector2D a = new Vector2D(moveEvent.Touch.Location);
				Vector2D lp = TransformWorldToLocal(a);
				Vector2D b = new Vector2D(moveEvent.MoveTouch.Location);
				Vector2D lp2 = TransformWorldToLocal(b);
				_tapBehaviour.OnMove(lp, lp2);
			}
			else if (upEvent != null)
			{
				Vector2D a = new Vector2D(upEvent.UpTouch.Location);
				Vector2D lp = TransformWorldToLocal(a);
				_tapBehaviour.OnUp(lp);
			}
			else if (cancel != null)
			{
				Vector2D a = new Vector2D(cancel.Touch.Location);
				Vector2D lp = TransformWorldToLocal(a);
				_tapBehaviour.OnUp(lp);
			}
			e.Accept(this);

		}

		public ScrollBehavior ScrollBehaviour
		{
			get { return _scrollBehavior; }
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
					// A new behaviour receives the current sizes at once, since it does not know
					// them otherwise.
					_scrollBehavior.SetParams(_viewPortSize, ContentView.BoundingRect.Size);
					_scrollBehavior.ChangePosition += SetContentOffset;
					_scrollBehavior.ScrollFinished += OnScrollFinished;
				}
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

		/// <summary>
		/// Snaps the container to whole units. It sets the position directly, so Scroll is not
		/// raised and the bars keep the unrounded position.
		/// </summary>
		private void OnScrollFinished()
		{
			ContentView.TransformModel.Position = new Vector2D((float)Math.Round(ContentView.TransformModel.Position.X), (float)Math.Round(ContentView.TransformModel.Position.Y));
			HideScrollBars();
		}

		public AbstractScrollBarNode HorizontalBar
		{
			get { return _hBar; }
			set
			{
				_hBar = value;
				// Before initialization the viewport is not resolved yet; OnInitialize performs
				// the refresh then. The bar is not added as a child here.
				if (IsInitialized)
				{
					UpdateScrollBarParams();
				}
			}
		}

		public AbstractScrollBarNode VerticalBar
		{
			get { return _vBar; }
			set
			{
				_vBar = value;
				if (IsInitialized)
				{
					UpdateScrollBarParams();
				}
			}
		}

		/// <summary>
		/// Updates only the thumb positions. UpdateScrollBarParams also sends the viewport and
		/// content lengths.
		/// </summary>
		private void UpdateScrollBars()
		{
			if (_hBar != null)
			{
				_hBar.NumericBar.ContentPosition = -ContentView.TransformModel.Position.X;
			}
			if (_vBar != null)
			{
				_vBar.NumericBar.ContentPosition = -ContentView.TransformModel.Position.Y;
			}
		}

		private void ShowScrollBars()
		{
			if (_hBar != null)
			{
				_hBar.Show();
			}
			if (_vBar != null)
			{
				_vBar.Show();
			}
		}

		private void HideScrollBars()
		{
			if (_hBar != null)
			{
				_hBar.Hide();
			}
			if (_vBar != null)
			{
				_vBar.Hide();
			}
		}

		private void UpdateScrollBarParams()
		{
			if (_hBar != null)
			{
				_hBar.NumericBar.SetContentParameters(_viewPortSize.Width, ContentView.BoundingRect.Width);
				_hBar.NumericBar.ContentPosition = -ContentView.TransformModel.Position.X;
			}
			if (_vBar != null)
			{
				_vBar.NumericBar.SetContentParameters(_viewPortSize.Height, ContentView.BoundingRect.Height);
				_vBar.NumericBar.ContentPosition = -ContentView.TransformModel.Position.Y;
			}
		}

	}

}
