/*
 * Owns a KdNode packing tree and a list of its free nodes, kept sorted by KdNodeSquareComparer.
 * Insert packs only within the current root frame. Append grows the root when a rectangle does not
 * fit. Nodes join and leave the list through AddFreeKdNode and RemoveFreeKdNode.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Utils
{
	public class KdTree
	{
		private static readonly KdNodeSquareComparer Comparer = new KdNodeSquareComparer();
		private readonly List<KdNode> _sortedBySquareList;

		private KdNode _root;

		public KdTree(Rectangle frame)
		{
			_sortedBySquareList = new List<KdNode>();
			_root = new KdNode(this, frame);
		}

		public KdNode Insert(Size rect)
		{
			return _root.Insert(rect);
		}

		public KdNode Append(Size rect)
		{
			KdNode node = _root.Insert(rect);
			if (node == null)
			{
				KdNode newRoot, newFreeNode;
				int rightWidth = _root.Frame.Width + rect.Width + 1;
				int rightHeight = Math.Max(_root.Frame.Height, rect.Height);
				int downWidth = Math.Max(_root.Frame.Width, rect.Width);
				int downHeight = _root.Frame.Height + rect.Height + 1;

				// Grows in the direction with the smaller total area; ties go right. Example: root
				// 100x50 with rect 30x80 gives right 131x80 = 10480 and down 100x131 = 13100, so
				// the tree grows right. The new free node always fits the rectangle.
				if ((downWidth * downHeight) < (rightWidth * rightHeight))
				{
					newRoot = new KdNode(this, new Rectangle(0, 0, downWidth, downHeight));
					newFreeNode = new KdNode(this, new Rectangle(0, _root.Frame.Height + 1, downWidth, rect.Height));
					newRoot.Child1St = _root;
					newRoot.Child2Nd = newFreeNode;
					_root = newRoot;
					node = newFreeNode.Insert(rect);
				}
				else
				{
					newRoot = new KdNode(this, new Rectangle(0, 0, rightWidth, rightHeight));
					newFreeNode = new KdNode(this, new Rectangle(_root.Frame.Width + 1, 0, rect.Width, rightHeight));
					newRoot.Child1St = _root;
					newRoot.Child2Nd = newFreeNode;
					_root = newRoot;
					node = newFreeNode.Insert(rect);
				}
				// The new root registered itself as free in its constructor, but it already has
				// children, so it is removed from the list.
				RemoveFreeKdNode(newRoot);
			}
			return node;
		}

		public Rectangle FrameRectangle
		{
			get { return _root.Frame; }
		}

		public Rectangle MaxFreeNodeFrame
		{
			// Returns the first node in comparer order. If the list is empty, the indexer throws.
			get { return _sortedBySquareList[0].Frame; }
		}

		internal void AddFreeKdNode(KdNode node)
		{
			int index = _sortedBySquareList.BinarySearch(node, Comparer);
			if (index < 0)
			{
				// A negative result is the complement of the insertion point that keeps the list
				// sorted.
				index = ~index;
			}
			_sortedBySquareList.Insert(index, node);
		}

		internal void RemoveFreeKdNode(KdNode node)
		{
			_sortedBySquareList.Remove(node);
		}
	}
}
