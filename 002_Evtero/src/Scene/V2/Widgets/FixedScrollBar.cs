/*
 * A scroll bar drawn as a fixed-size sprite that slides along its track in proportion to the
 * content's scroll. UpdateScrollBarParams derives the travel distance and a content-to-track
 * factor. UpdatePosition applies these to the content offset. The sprite frame sheet is loaded by
 * SpriteName at initialization.
 */
namespace Evtero.Scene.V2.Widgets {
	using Evtero.Components;
	using Evtero.Content;
	using Evtero.Graphics;
	using Evtero.Renderers;
	using Evtero.Utils;
	using OpenTK;
	using System;


	public class FixedScrollBar : AbstractScrollBar {
		private readonly AbstractSpriteRenderer _spriteRenderer;
		/// <summary>
		/// Track pixels moved per pixel of content scroll.
		/// </summary>
		private float _factor;
		/// <summary>
		/// How far the bar can travel: track length minus bar length.
		/// </summary>
		private float _distance;


		[WeakReference(false)]
		public readonly IContentManager ContentManager;
		public String SpriteName;


		public FixedScrollBar(Game game, IContentManager manager, AbstractSpriteRenderer spriteRenderer, Evtero.Direction direction)
			: base(game, direction) {
			_spriteRenderer = spriteRenderer;
			ContentManager = manager;
		}


		#region SceneObject

		protected override void OnInitialize() {
			base.OnInitialize();
			if (!String.IsNullOrEmpty(SpriteName)) {
				_spriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
			}
		}

		#endregion


		#region AbstractScrollBar

		protected override void UpdateScrollBarParams(Size scrollSliderSize, Size contentSize, Size viewPortSize) {
			Boolean h = Direction == Direction.Horizontal;
			int ss = h ? scrollSliderSize.Width : scrollSliderSize.Height;
			int size = h ? contentSize.Width : contentSize.Height;
			int size1 = h ? BoundingRect.Width : BoundingRect.Height;
			int vps = h ? viewPortSize.Width : viewPortSize.Height;

			_distance = ss - size1;
			// Example: track 200, bar 40 gives distance 160; content 1000 with viewport 200 gives
			// factor 160/800 = 0.2. Equal sizes give 0, which avoids division by zero.
			_factor = (size != vps) ? _distance / (size - vps) : 0f;
		}


		public override void UpdatePosition(Vector2D contentPosition) {
			Boolean h = Direction == Direction.Horizontal;
			// Scrolling forward makes the content position negative, hence the negation: X = -400
			// gives 400 × 0.2 = 80, clamped to [0, 160].
			var p = h ? -contentPosition.X : -contentPosition.Y;
			p *= _factor;
			p = Evtero.Utils.MathHelper.Clamp(p, 0f, _distance);
			TransformModel.Position = h ? new Vector2D(p, 0) : new Vector2D(0, p);
		}


		protected override void DrawSelf(GameTime time, RenderSupport renderSupport) {
			// The renderer is resized to the bounds on every draw, so changes to the bounding rect
			// take effect at once.
			_spriteRenderer.Size = BoundingRect.Size;
			_spriteRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.QuadBatch);
		}

		#endregion
	}
}
