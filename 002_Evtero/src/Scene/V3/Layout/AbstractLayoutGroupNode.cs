/*
 * Container node that drives an AbstractLayoutGroup from its own bounds. On Update, a dirty group
 * first refreshes its element info and is then given the node's BoundingRect as its rect, before
 * children update through the base call.
 */
using Evtero.Layouts;
using Evtero.Models;

namespace Evtero.Scene.V3.Layout
{
	public abstract class AbstractLayoutGroupNode : ContainerNode, ILayoutElementHolder
	{
		public readonly AbstractLayoutGroup AbstractLayoutGroup;
	
		protected AbstractLayoutGroupNode(Game game, AbstractLayoutGroup abstractLayoutGroup, int capacity = 0) : base(game, capacity)
		{
			AbstractLayoutGroup = abstractLayoutGroup;
		}


		public void UpdateLayout()
		{
			// Element info is gathered before the rect is set, so that placement works on the
			// current element data.
			AbstractLayoutGroup.UpdateElementInfo();
			AbstractLayoutGroup.SetElementRect(BoundingRect.Position, new SizeF(BoundingRect.Size));
		}


		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			if (AbstractLayoutGroup.Dirty)
			{
				UpdateLayout();
				AbstractLayoutGroup.Dirty = true;
			}
			base.Update(time, transformModel, customModels);
		}

		public ILayoutElement LayoutElementInterface
		{
			get
			{
				return AbstractLayoutGroup;
			}
		}
	}
}
