/*
 * Layout element whose real size is the attached node's bounding size, or Size.Empty without a
 * node, and which moves its transform origin to that node's bounding position whenever the element
 * rect changes.
 */
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
	public class BoundsLayoutElement : FitterLayoutElement
	{
		public AbstractNode Node;

		public BoundsLayoutElement()
		{

		}

		protected override Size GetRealSize()
		{
			if (Node != null)
			{
				return (Size)Node.BoundingRect.Size;
			}
			return Evtero.Size.Empty;
		}


		protected override void OnElementRectChanged()
		{
			if (Node != null)
				TransformModel.origin = Node.BoundingRect.Position;
			base.OnElementRectChanged();
		}
	}
}
