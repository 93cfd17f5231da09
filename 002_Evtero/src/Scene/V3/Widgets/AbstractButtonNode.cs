/*
 * Base for button widgets: it exposes a Clicked event raised by DoClick and registers a "Down"
 * property that maps onto Checked.
 */
using System;
using Evtero.Scene.V3;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Components;

namespace Evtero.Scene.V3.Widgets
{
	/// <summary>
	/// 抽象按钮节点
	/// </summary>
	public abstract class AbstractButtonNode : WidgetNode
	{
		/// <summary>
		/// 单击事件
		/// </summary>
		public event Action Clicked;

		/// <summary>
		/// 构造函数
		/// </summary>
		protected AbstractButtonNode(Game game, int capacity = 0)
		: base(game, capacity)
		{
		}

		public override Evtero.Components.PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			// The property-map name "Down" reads and writes Checked, so serialized data uses a
			// different name from the member.
			map.Register<AbstractButtonNode, bool>("Down",
				(o, v) => o.Checked = v,
				o => o.Checked, default(bool));

			return WidgetNode.RegisterProperties(map);
		}

		/// <summary>
		/// 执行单击逻辑
		/// </summary>
		public void DoClick()
		{
			// With no subscribers, nothing happens; otherwise the handlers run synchronously on
			// the caller's thread.
			if (Clicked != null)
			{
				Clicked();
			}
		}
	}
}
