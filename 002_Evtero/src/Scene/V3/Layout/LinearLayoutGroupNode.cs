/*
 * Wraps a LinearLayoutGroup in a scene node, so that layout elements and scene children are added
 * together through one call. The node keeps its own list of element nodes in step with the group's
 * element list, position for position. Removing a child drops the same index from both lists. The
 * static property map exposes the group's alignment, strategy, padding, spacing and maximum size
 * on each axis as named properties, then appends the AbstractNode registrations.
 */
using Evtero.Components;
using Evtero.Layouts.Segments;
using Evtero.Layouts;
using System;
using System.Collections.Generic;

namespace Evtero.Scene.V3.Layout
{
    public class LinearLayoutGroupNode : AbstractLayoutGroupNode
    {
        /// <summary>
        /// Holds only the nodes added through the two layout methods below, in the same order as
        /// the group's elements. The 5 in the constructor is an initial capacity, not a limit.
        /// </summary>
        private readonly List<AbstractNode> _nodes;

        public readonly LinearLayoutGroup LinearLayoutGroup;

        public LinearLayoutGroupNode(Game game, AbstractStrategy hStrategy, AbstractStrategy vStrategy, int capacity = 0) : base(game, new LinearLayoutGroup(hStrategy, vStrategy), capacity)
        {
            _nodes = new List<AbstractNode>(5);
            // Keeps a typed reference to the group handed to the base constructor, so the property
            // lambdas can reach its linear-specific settings without casting.
            LinearLayoutGroup = (LinearLayoutGroup)AbstractLayoutGroup;
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Built once when the type initializes and shared by every instance; GetPropertyMap
        /// returns this same map for each node.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<LinearLayoutGroupNode, int>("HLayoutAlign",
                (o, v) => o.LinearLayoutGroup.HorizontalAlign = (SegmentAlignMode)v,
                o => (int)o.LinearLayoutGroup.HorizontalAlign, 0);
            map.Register<LinearLayoutGroupNode, int>("VLayoutAlign",
                (o, v) => o.LinearLayoutGroup.VerticalAlign = (SegmentAlignMode)v,
                o => (int)o.LinearLayoutGroup.VerticalAlign, 0);

            // The setter looks up a strategy in the default collection by the integer given. The
            // getter reports the current strategy's IntType, so the property is read and written
            // as an int code rather than a strategy object.
            map.Register<LinearLayoutGroupNode, int>("HStrategy",
                (o, v) => o.LinearLayoutGroup.HorizontalStrategy = StrategyCollection.DefaultStrategyCollection[v],
                o => o.LinearLayoutGroup.HorizontalStrategy.IntType, 0);
            map.Register<LinearLayoutGroupNode, int>("VStrategy",
                (o, v) => o.LinearLayoutGroup.VerticalStrategy = StrategyCollection.DefaultStrategyCollection[v],
                o => o.LinearLayoutGroup.VerticalStrategy.IntType, 0);

            map.Register<LinearLayoutGroupNode, Size>("HPadding",
                (o, v) => o.LinearLayoutGroup.HorizontalPadding = v,
                o => o.LinearLayoutGroup.HorizontalPadding, default(Size));
            map.Register<LinearLayoutGroupNode, Size>("VPadding",
                (o, v) => o.LinearLayoutGroup.VerticalPadding = v,
                o => o.LinearLayoutGroup.VerticalPadding, default(Size));

            map.Register<LinearLayoutGroupNode, int>("HSpacing",
                (o, v) => o.LinearLayoutGroup.HorizontalSpacing = v,
                o => o.LinearLayoutGroup.HorizontalSpacing, 0);
            map.Register<LinearLayoutGroupNode, int>("VSpacing",
                (o, v) => o.LinearLayoutGroup.VerticalSpacing = v,
                o => o.LinearLayoutGroup.VerticalSpacing, 0);

            map.Register<LinearLayoutGroupNode, int>("HMaxSize",
                (o, v) => o.LinearLayoutGroup.HorizontalMaxSize = v,
                o => o.LinearLayoutGroup.HorizontalMaxSize, 0);
            map.Register<LinearLayoutGroupNode, int>("VMaxSize",
                (o, v) => o.LinearLayoutGroup.VerticalMaxSize = v,
                o => o.LinearLayoutGroup.VerticalMaxSize, 0);

            return AbstractNode.RegisterProperties(map);
        }

        protected override void OnChildRemoved(AbstractNode node, ComponentRemoveMode mode)
        {
            // Children added by other means are not in the list, so IndexOf gives -1 and only the
            // base removal runs. Example: with elements [A, B, C], removing B finds index 1, and
            // position 1 is dropped from both lists, keeping them aligned as [A, C].
            var index = _nodes.IndexOf(node);
            if (index > -1)
            {
                _nodes.RemoveAt(index);
                LinearLayoutGroup.RemoveElementAt(index);
            }
            base.OnChildRemoved(node, mode);
        }

        /// <summary>
        /// Returns the live list itself, so it reflects later adds and removals.
        /// </summary>
        public IReadOnlyList<AbstractNode> LayoutElements { get { return _nodes; } }

        public void AddLayoutElementAsChild<T>(T element) where T : AbstractNode, ILayoutElementHolder
        {
            // The node list and the group are updated before AddChild, so both already hold the
            // element when the child is attached.
            _nodes.Add(element);
            LinearLayoutGroup.AddElement(element.LayoutElementInterface);
            AddChild(element);
        }

        public void InsertLayoutElementAsChild<T>(int index, T element) where T : AbstractNode, ILayoutElementHolder
        {
            // List.Insert accepts an index from 0 to Count. An out-of-range index throws here,
            // before the group or the child list is changed.
            _nodes.Insert(index, element);
            LinearLayoutGroup.InsertElement(index, element.LayoutElementInterface);
            AddChild(element);
        }
    }
}
