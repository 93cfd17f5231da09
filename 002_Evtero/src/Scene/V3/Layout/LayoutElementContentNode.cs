/*
 * Base for layout nodes that hold one content node. The constructor hands the node's
 * TransformModel to the layout element, so layout changes move this node. SetContentAsChild
 * removes and deinitializes the previous content, adds the new one as a child and then passes it
 * on. SetContent only records it.
 */
using System;
using Evtero.Components;
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
	public abstract class LayoutElementContentNode<T,U> : LayoutElementNode<U>, ILayoutElementContentHolder
		where T : AbstractNode
		where U : TransformLayoutElement
	{
		protected T Content;

		protected LayoutElementContentNode(Game game, U layoutElement, int capacity = 0) : base(game, layoutElement, capacity)
		{
			LayoutElement.TransformModel = TransformModel;
		}

		public void SetContentAsChild(T content)
		{
			if (content == null)
				throw new InvalidOperationException();
			RemoveChild(Content, ComponentRemoveMode.Deinitialize);
			Content = content;
			AddChild(Content);
			SetContent(Content);
		}

		public void SetContent(AbstractNode node)
		{
			// The cast throws InvalidCastException when the node is not a T, before the subclass
			// sees it.
			Content = (T)node;
			SetContentInternal(Content);

		}

		protected abstract void SetContentInternal(T content);

	}
}
