/*
 * Sprite renderer node that holds its SpriteFrameSheet through a Reference wrapper and gives the
 * same sheet to its own SpriteRenderer. Assigning the property reassigns the reference and updates
 * the renderer, and disposing releases the reference.
 */
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Utils;

namespace Evtero.Scene.V3
{
	public class SpriteReferenceNode: SpriteRendererNode
	{
		private readonly Reference<SpriteFrameSheet> _reference;

		public SpriteReferenceNode(Game game):
			base(game, new SpriteRenderer())
		{
			_reference = new Reference<SpriteFrameSheet>();
		}
		
		public SpriteFrameSheet SpriteFrameSheetReference
		{
			get { return _reference.Value; }
			set
			{
				_reference.ReAssign(value);
				NormalSpriteRenderer.SpriteFrameSheet = value;
			}
		}

		public SpriteRenderer NormalSpriteRenderer
		{
			// The constructor passes a SpriteRenderer to the base, and this cast expects that
			// type.
			get { return (SpriteRenderer)SpriteRenderer; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_reference.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
