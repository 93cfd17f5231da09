/*
 * Generic container that owns a layout element of type U and exposes it through
 * ILayoutElementHolder. It registers the minimum-size, free-space and minimum-from-preferred
 * settings shared by every layout element node.
 */
using Evtero.Components;
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
	public abstract class LayoutElementNode<U> : ContainerNode, ILayoutElementHolder
		where U : LayoutElement
	{
		public readonly U LayoutElement;

		protected LayoutElementNode(Game game, U layoutElement, int capacity = 0) : base(game, capacity)
		{
			LayoutElement = layoutElement;

		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<LayoutElementNode<U>, Size>("MinSize",
				(o, v) => o.LayoutElement.MinimumSize = v, o => o.LayoutElement.MinimumSize);
			map.Register<LayoutElementNode<U>, Size>("FreeSpacePart",
				(o, v) => o.LayoutElement.FreeSpacePart = v, o => o.LayoutElement.FreeSpacePart);
			map.Register<LayoutElementNode<U>, bool>("MinimumFromPref",
				(o, v) => o.LayoutElement.MinimumFromPreffered = v, 
				o => o.LayoutElement.MinimumFromPreffered);
			return AbstractNode.RegisterProperties(map);
		}

		public ILayoutElement LayoutElementInterface
		{
			get
			{
				return LayoutElement;
			}
		}

		/// <summary>
		/// Static fields of a generic class exist once per closed type. Each U therefore gets its
		/// own PropertyMap, built the first time that closed type is used.
		/// </summary>
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
	}
}
