/*
 * Base for scroll bars that belong to a scroll area. UpdateSize stores the viewport and content
 * sizes and passes them, with the parent's size as the track, to the subclass's
 * UpdateScrollBarParams. Visibility is driven through HideBehavior according to Style. Content
 * counts as scrollable only when its length along Direction exceeds the viewport's.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Graphics;
	using Evtero.Scene.V3.Widgets;
	using Evtero.Utils;
	using OpenTK;
	using System;


	public abstract class AbstractScrollBar : SceneObject, IScrollBar {
		private Size _viewPortSize;
		private Size _contentSize;


		public readonly Evtero.Direction Direction;
		public ScrollBarStyle Style;
		public ScrollBarHideBehavior HideBehavior;


		public abstract void UpdatePosition(Vector2D contentPosition);


		protected abstract void UpdateScrollBarParams(Size scrollSliderSize, Size contentSize, Size viewPortSize);


		#region Constructors

		protected AbstractScrollBar(Game game, Evtero.Direction direction)
			: base(game) {
			Direction = direction;
			// A default hide behaviour built on this bar's transform model and frame pulse; the
			// field is public and can be replaced.
			HideBehavior = new ColorAlphaScrollBarHideBehavior(this, TransformModel, FramePulse);
			Effect = new VertexColor(RenderSupport);
		}

		#endregion

		#region SceneObject

		protected override void OnInitialize() {
			base.OnInitialize();
			// An empty bounding rect takes the parent's bounds, so Parent must be set before
			// initialization.
			if (BoundingRect.IsEmpty) {
				BoundingRect = Parent.BoundingRect;
			}
			if (Style == ScrollBarStyle.AlwaysVisible) {
				HideBehavior.Show();
			}
		}

		#endregion


		#region IScrollBar

		public void Show() {
			// Show and Hide act only in AlwaysHidden style, where the bar appears on demand and
			// only if there is something to scroll.
			if ((Style == ScrollBarStyle.AlwaysHidden) && (HasScrollingContent())) {
				HideBehavior.Show();
			}
		}


		public void Hide() {
			if (Style == ScrollBarStyle.AlwaysHidden) {
				HideBehavior.Hide();
			}
		}


		public void UpdateSize(Size viewPortSize, Size contentSize) {
			_viewPortSize = viewPortSize;
			_contentSize = contentSize;
			UpdateScrollBarParams(Parent.BoundingRect.Size, contentSize, viewPortSize);
			// In DependsContent style, each size update decides visibility from the new sizes.
			if (Style == ScrollBarStyle.DependsContent) {
				if (HasScrollingContent()) {
					HideBehavior.Show();
				}
				else {
					HideBehavior.Hide();
				}
			}
		}

		#endregion


		/// <summary>
		/// Recomputes the parameters from the stored sizes, e.g. after the parent's size changes
		/// without a new UpdateSize call.
		/// </summary>
		protected void Update() {
			UpdateScrollBarParams(Parent.BoundingRect.Size, _contentSize, _viewPortSize);
		}


		protected Boolean HasScrollingContent() {
			Boolean h = Direction == Direction.Horizontal;
			int vpsize = h ? _viewPortSize.Width : _viewPortSize.Height;
			int size = h ? _contentSize.Width : _contentSize.Height;
			// Example: horizontal, viewport 300 wide, content 300 gives false; content 301 gives
			// true.
			return (size > vpsize);
		}
	}
}
