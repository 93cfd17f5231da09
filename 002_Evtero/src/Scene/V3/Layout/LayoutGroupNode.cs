/*
 * Layout group nodes that keep an ordered list of participating child nodes beside the matching
 * elements of their LayoutGroup. Children added through the layout methods are laid out. Children
 * added with plain AddChild are not. The flow variants pick an element strategy preset by index.
 * The fit, fill, horizontal and vertical variants pass a pair of segment strategy presets, chosen
 * by index, to LinearLayoutGroupNode.
 */
using System;
using Evtero.Components;
using Evtero.Layouts;
using Evtero.Layouts.Elements;
using Evtero.Layouts.Segments;
using System.Collections.Generic;
using AbstractStrategy = Evtero.Layouts.Elements.AbstractStrategy;

namespace Evtero.Scene.V3.Layout
{
	public class HFlowLayoutGroupNode : LayoutGroupNode
	{
		public HFlowLayoutGroupNode(Game game) : base(game, Evtero.Layouts.Elements.StrategyCollection.DefaultStrategyCollection[0])
		{
		}
	}

	public class VFlowLayoutGroupNode : LayoutGroupNode
	{
		public VFlowLayoutGroupNode(Game game) : base(game, Evtero.Layouts.Elements.StrategyCollection.DefaultStrategyCollection[1])
		{
		}
	}

	public class LayoutGroupNode : AbstractLayoutGroupNode
	{
		/// <summary>
		/// Kept index-aligned with the elements in LayoutGroup, since removal uses the same index
		/// for both. The initial capacity is 5.
		/// </summary>
		readonly List<AbstractNode> _nodes;

		public readonly LayoutGroup LayoutGroup;
		
		public LayoutGroupNode(Game game, AbstractStrategy strategy, int capacity = 0) : base(game,
			new LayoutGroup(strategy), capacity)
		{
			_nodes = new List<AbstractNode>(5);
			LayoutGroup = (LayoutGroup)AbstractLayoutGroup;
		}
		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<LayoutGroupNode, int>("HLayoutAlign",
				(o, v) => o.LayoutGroup.HorizontalAlign = (SegmentAlignMode)v, 
				o => (int)o.LayoutGroup.HorizontalAlign);
			map.Register<LayoutGroupNode, int>("VLayoutAlign",
				(o, v) => o.LayoutGroup.VerticalAlign = (SegmentAlignMode)v, 
				o => (int)o.LayoutGroup.VerticalAlign);
			map.Register<LayoutGroupNode, Rectangle>("Padding",
				(o, v) => o.LayoutGroup.Padding = v, o => o.LayoutGroup.Padding);
			map.Register<LayoutGroupNode, Size>("Spacing",
				(o, v) => o.LayoutGroup.Spacing = v, o => o.LayoutGroup.Spacing);
			map.Register<LayoutGroupNode, Size>("MaxSize",
				(o, v) => o.LayoutGroup.MaxSize = v, o => o.LayoutGroup.MaxSize);
			// The setter takes an index into the default strategy collection. The getter reports
			// the current strategy's IntType.
			map.Register<LayoutGroupNode, int>("Strategy",
				(o, v) => o.LayoutGroup.Strategy = Evtero.Layouts.Elements.StrategyCollection.DefaultStrategyCollection[v], 
				o => o.LayoutGroup.Strategy.IntType);
			return AbstractNode.RegisterProperties(map);
		}


		/// <summary>
		/// Only children tracked in _nodes leave the layout. For example, with [A, B, C], removing
		/// B finds index 1 and removes list entry 1 and group element 1, leaving [A, C] still
		/// aligned. Other children pass straight to the base.
		/// </summary>
		protected override void OnChildRemoved(AbstractNode node, ComponentRemoveMode mode)
		{
			int index = _nodes.IndexOf(node);
			if (index > -1)
			{
				_nodes.RemoveAt(index);
				LayoutGroup.RemoveElementAt(index);
			}
			base.OnChildRemoved(node, mode);
		}

		public IReadOnlyList<AbstractNode> LayoutElements
		{
			get
			{
				return _nodes;
			}
		}
		/// <summary>
		/// The list, the group and the child set are updated in that order, so both layout
		/// collections gain the element at the same position.
		/// </summary>
		public void AddLayoutElementAsChild<T>(T element) where T : AbstractNode, ILayoutElementHolder
		{
			_nodes.Add(element);
			LayoutGroup.AddElement(element.LayoutElementInterface);
			AddChild(element);
		}

		/// <summary>
		/// The index must lie within 0..Count. Otherwise List.Insert throws before the group or the
		/// children change.
		/// </summary>
		public void InsertLayoutElementAsChild<T>(int index, T element) where T : AbstractNode, ILayoutElementHolder
		{
			_nodes.Insert(index, element);
			LayoutGroup.InsertElement(index, element.LayoutElementInterface);
			AddChild(element);
		}

		public static readonly new PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
	}

	public class FitLayoutGroupNode : LinearLayoutGroupNode
	{
		public FitLayoutGroupNode(Game game) : base(game, Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[0],
			Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[0]) { }
	}

	public class FillLayoutGroupNode : LinearLayoutGroupNode
	{
		public FillLayoutGroupNode(Game game) : base(game, Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[1],
			Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[1]) { }
	}

	public class HorizontalLayoutGroupNode : LinearLayoutGroupNode
	{
		public HorizontalLayoutGroupNode(Game game) : base(game, Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[2],
			Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[1]) { }
	}

	public class VerticalLayoutGroupNode : LinearLayoutGroupNode
	{
		public VerticalLayoutGroupNode(Game game) : base(game, Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[1],
			Evtero.Layouts.Segments.StrategyCollection.DefaultStrategyCollection[2]) { }
	}
}
