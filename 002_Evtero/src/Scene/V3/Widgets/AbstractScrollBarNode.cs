/*
 * Base scroll bar that moves itself along one axis as its NumericBar value changes, and shows or
 * hides through HideBehavior according to Style. The constructor subscribes OnValueChange to
 * NumericBar.ValueChange and creates a default ColorAlphaScrollBarHideBehavior driven by
 * ManualFramePulse. Update adds that pulse to the game's pulser pass on each call. At
 * initialization, the bar's size and its parent's size along the bar's direction are given to
 * NumericBar.
 */
using Evtero.Scene.V3;
using Evtero.Media;
using Evtero.Models;
using Evtero.Scene;
using Evtero.Graphics;
using Evtero.Renderers;
using Evtero.Components;
using Evtero.Utils;

namespace Evtero.Scene.V3.Widgets
{
	/// <summary>
	/// 抽象滚动条节点
	/// </summary>
	public abstract class AbstractScrollBarNode : AbstractNode
	{
		/// <summary>
		/// 手动帧脉冲
		/// </summary>
		public readonly ManualFramePulse ManualFramePulse;
		/// <summary>
		/// 数值条
		/// </summary>
		public readonly NumericBar NumericBar;
		/// <summary>
		/// 滚动条的方向
		/// </summary>
		public Direction Direction;
		/// <summary>
		/// 滚动条的显示行为
		/// </summary>
		public ScrollBarHideBehavior HideBehavior;
		/// <summary>
		/// 滚动条的风格模式
		/// </summary>
		public ScrollBarStyle Style;

		/// <summary>
		/// 构造函数
		/// </summary>
		protected AbstractScrollBarNode(Game game, AbstractBarStrategy strategy, Direction direction)
			: base(game)
		{
			ManualFramePulse = new ManualFramePulse();
			NumericBar = new NumericBar(strategy);
			Direction = direction;
			// The hide behavior is given this node's TransformModel and the pulse that Update
			// keeps registered.
			HideBehavior = new ColorAlphaScrollBarHideBehavior(this, TransformModel, ManualFramePulse);

			NumericBar.ValueChange += OnValueChange;
		}

		public override Evtero.Components.PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			// Direction is stored as an int; a value matching no enum member gets no case in the
			// switches below, so position and sizing are left unchanged.
			map.Register<AbstractScrollBarNode, int>("Direction",
				(o, v) => o.Direction = (Direction)v,
				o => (int)o.Direction, default(int));

			// The int is an index into DefaultStrategyCollection; the getter returns the current
			// strategy's IntType instead.
			map.Register<AbstractScrollBarNode, int>("Strategy",
				(o, v) => o.NumericBar.Strategy = BarStrategyCollection.DefaultStrategyCollection[v],
				o => o.NumericBar.Strategy.IntType, default(int));

			return AbstractNode.RegisterProperties(map);
		}

		protected virtual void OnValueChange(float position, int pageSize, int contentSize)
		{
			// The other axis is reset to 0: for example, Vertical with position 40 gives (0, 40).
			switch (Direction)
			{
				case Direction.Horizontal:
					TransformModel.Position = new Vector2D(position, 0);
					break;
				case Direction.Vertical:
					TransformModel.Position = new Vector2D(0, position);
					break;
			}

			// Only DependsContent changes visibility here; for other styles, visibility is left as
			// it is.
			if (Style == ScrollBarStyle.DependsContent)
			{
				if (NumericBar.HasScrollingContent())
				{
					HideBehavior.Show();
				}
				else
				{
					HideBehavior.Hide();
				}
			}
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			// AlwaysVisible is shown once, at initialization.
			if (Style == ScrollBarStyle.AlwaysVisible)
			{
				HideBehavior.Show();
			}

			// Without a parent, NumericBar is given no sizes.
			if (Parent != null)
			{
				switch (Direction)
				{
					case Direction.Horizontal:
						// For example, a bar 20 wide inside a parent 300 wide passes 20 and 300.
						NumericBar.SetVirtualContentSize(BoundingRect.Width, Parent.BoundingRect.Width);
						break;
					case Direction.Vertical:
						NumericBar.SetVirtualContentSize(BoundingRect.Height, Parent.BoundingRect.Height);
						break;
				}
			}
		}

		/// <summary>
		/// 显示
		/// </summary>
		public void Show()
		{
			// Shows only when content can scroll; Hide below has no such check for DependsContent.
			if (ScrollBarStyle.DependsContent == Style && NumericBar.HasScrollingContent())
			{
				HideBehavior.Show();
			}
		}

		/// <summary>
		/// 隐藏
		/// </summary>
		public void Hide()
		{
			if (ScrollBarStyle.DependsContent == Style)
			{
				HideBehavior.Hide();
			}
		}

		public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
		{
			base.Update(time, transformModel, customModels);

			// Added again on each Update.
			Game.PulserPass.Add(ManualFramePulse);
		}
	}
}
