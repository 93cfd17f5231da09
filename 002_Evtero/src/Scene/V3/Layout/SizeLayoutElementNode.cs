/*
 * Couples a SizeLayoutElement to a scene node and exposes its preferred size, real size and
 * PrefferedFromReal flag as named properties, then adds the registrations of the generic layout
 * element node.
 */
using Evtero.Components;
using Evtero.Layouts;

namespace Evtero.Scene.V3.Layout
{
    public class SizeLayoutElementNode : LayoutElementNode<SizeLayoutElement>
    {
        public SizeLayoutElementNode(Game game, int capacity = 0) : base(game, new SizeLayoutElement(), capacity)
        {
            // Gives the element the node's own transform model, so the element and the node share
            // one transform.
            LayoutElement.TransformModel = TransformModel;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            // The public name "PreferredSize" is bound to the element's PrefferedSize member.
            // Scripts use the first spelling.
            map.Register<SizeLayoutElementNode, Size>("PreferredSize",
                (o, v) => o.LayoutElement.PrefferedSize = v,
                o => o.LayoutElement.PrefferedSize, default(Size));
            map.Register<SizeLayoutElementNode, Size>("RealSize",
                (o, v) => o.LayoutElement.RealSize = v,
                o => o.LayoutElement.RealSize, default(Size));

            map.Register<SizeLayoutElementNode, bool>("PrefferedFromReal",
                (o, v) => o.LayoutElement.PrefferedFromReal = v,
                o => o.LayoutElement.PrefferedFromReal, false);

            // Chains to the generic base so the inherited layout-element properties are also in
            // this map.
            return LayoutElementNode<SizeLayoutElement>.RegisterProperties(map);
        }
    }
}
