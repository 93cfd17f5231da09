/*
 * Packs rectangles into a frame by binary splitting. Each leaf is either free or used. Insert
 * takes a free leaf that fits exactly, or else splits the leaf into two children and recurses into
 * the first child. Each node registers itself as free with its KdTree when constructed and
 * unregisters when it is used or split.
 */
namespace Evtero.Utils
{
	public class KdNode
	{
		private readonly KdTree _tree;
		private readonly Rectangle _frame;
		private bool _isFree = true;
		

		internal KdNode Child1St, Child2Nd;

		public KdNode(KdTree tree, Rectangle frame)
		{
			_frame = frame;
			_tree = tree;
			_tree.AddFreeKdNode(this);
		}

		public KdNode Insert(Size rect)
		{
			if ((Child1St != null) && (Child2Nd != null))
			{
				KdNode node = Child1St.Insert(rect);
				return (node == null) ? Child2Nd.Insert(rect) : node;
			}

			if (!_isFree)
			{
				return null;
			}

			if (Frame.Width < rect.Width || Frame.Height < rect.Height)
			{
				return null;
			}

			if (Frame.Width == rect.Width)
			{
				if (Frame.Height == rect.Height)
				{
					_isFree = false;
					_tree.RemoveFreeKdNode(this);
					return this;
				}
			}

			// Splits across the axis with more leftover space and leaves a one-unit gap between
			// the children. Example: frame 100x50 and rect 30x20 give leftovers 70 and 30. That
			// yields a 30x50 left child and a 69x50 child starting at Left+31. The left child then
			// splits by height into 30x20 and 30x29.
			int smallSquare = Frame.Width - rect.Width;
			int bigSquare = Frame.Height - rect.Height;
			
			if (smallSquare > bigSquare)
			{
				Child1St = new KdNode(_tree, new Rectangle(Frame.Left, Frame.Top, rect.Width, Frame.Height));
				Child2Nd = new KdNode(_tree, new Rectangle(Frame.Left + rect.Width + 1, Frame.Top, Frame.Width - rect.Width - 1, Frame.Height));
			}
			else
			{
				Child1St = new KdNode(_tree, new Rectangle(Frame.Left, Frame.Top, Frame.Width, rect.Height));
				Child2Nd = new KdNode(_tree, new Rectangle(Frame.Left, Frame.Top + rect.Height + 1, Frame.Width, Frame.Height - rect.Height - 1));
			}

			_tree.RemoveFreeKdNode(this);
			return Child1St.Insert(rect);
		}

		public Rectangle Frame
		{
			get { return _frame; }
		}
	}
}
