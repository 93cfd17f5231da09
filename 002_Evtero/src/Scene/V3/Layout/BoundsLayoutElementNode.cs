/*
 * Layout node that sizes and places one content node through a BoundsLayoutElement. Preferred
 * size, stretch and alignment are set through the property map. Handing content to the node stores
 * it in the element, so the element reads its real size and origin from that node's bounding rect.
 */
using Evtero.Components;
using Evtero.Layouts;
using Evtero.Renderers;

namespace Evtero.Scene.V3.Layout
{
	public class BoundsLayoutElementNode : LayoutElementContentNode<AbstractNode,BoundsLayoutElement>
	{
		public BoundsLayoutElementNode(Game game, int capacity = 0) : base(game, new BoundsLayoutElement(), capacity)
		{
		}

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			// PreferredSize is the only entry here registered without a default. The others
			// default to false, None, Both, None and None.
			map.Register<BoundsLayoutElementNode, Size>("PreferredSize",
				(o, v) => o.LayoutElement.PrefferedSize = v, 
				o => o.LayoutElement.PrefferedSize);
			map.Register<BoundsLayoutElementNode, bool>("PreferredFromReal",
				(o, v) => o.LayoutElement.PrefferedFromReal = v, 
				o => o.LayoutElement.PrefferedFromReal, false);
			map.Register<BoundsLayoutElementNode, StretchMode>("StretchMode",
				(o, v) => o.LayoutElement.StretchMode = v, 
				o => o.LayoutElement.StretchMode, StretchMode.None);
			map.Register<BoundsLayoutElementNode, StretchDirection>("StretchDirection",
				(o, v) => o.LayoutElement.StretchDirection = v, 
				o => o.LayoutElement.StretchDirection, StretchDirection.Both);
			map.Register<BoundsLayoutElementNode, HAlignment>("HAlignment",
				(o, v) => o.LayoutElement.HAlignment = v, 
				o => o.LayoutElement.HAlignment, HAlignment.None);
			map.Register<BoundsLayoutElementNode, VAlignment>("VAlignment",
				(o, v) => o.LayoutElement.VAlignment = v, 
				o => o.LayoutElement.VAlignment, VAlignment.None);
			// Chains to the generic base for MinSize, FreeSpacePart and MinimumFromPref, which in
			// turn adds AbstractNode's properties.
			return LayoutElementNode<BoundsLayoutElement>.RegisterProperties(map);
		}

		protected override void SetContentInternal(AbstractNode content)
		{
			LayoutElement.Node = content;
		}

		public static readonly new PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
	}
}
