/*
 * Progress bar whose value lives in a Numeric range, 0 to 1 by default, and is shown by driving a
 * named interval action to a matching point. On initialization the action named by ActionId is
 * looked up. After that, each Numeric change repositions that action and raises ValueChange with
 * the new value.
 */
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Events;
using Evtero.Utils;

namespace Evtero.Scene.V3.Widgets
{
	public class ProgressBarNode : ControlNode
	{
		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
		
		private AbstractIntervalAction _action;
		public readonly Numeric Numeric;
		
		public string ActionId;
		
		public ProgressBarNode(Game game, int capacity = 0)
			: base(game, capacity)
		{
			Numeric = new Numeric();
			Numeric.Max = 1;
			Numeric.ValueChange += OnValueChange;
		}

		public event System.Action<float> ValueChange;

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
			map.Register<ProgressBarNode, string>("ActionId", (o, v) => o.ActionId = v, o => o.ActionId, null);
			map.Register<ProgressBarNode, float>("Min", (o, v) => o.Numeric.Min = v, o => o.Numeric.Min, 0f);
			map.Register<ProgressBarNode, float>("Value", (o, v) => o.Numeric.Value = v, o => o.Numeric.Value, 0f);
			map.Register<ProgressBarNode, float>("Max", (o, v) => o.Numeric.Max = v, o => o.Numeric.Max, 1f);
			return AbstractNode.RegisterProperties(map);
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			if (!string.IsNullOrEmpty(ActionId))
			{
				AbstractAction action;
				Actions.TryGetValue(ActionId, out action);
				// A missing ID, or an action that is not an interval action, leaves _action null,
				// and SetActionState then does nothing.
				_action = action as AbstractIntervalAction;
				SetActionState(Numeric.Min, Numeric.Value, Numeric.Max);
			}
		}

		protected void OnValueChange(float min, float value, float max)
		{
			SetActionState(min, value, max);
			if (ValueChange != null)
			{
				ValueChange(value);
			}
		}

		protected void SetActionState(float min, float value, float max)
		{
			if (_action != null)
			{
				// The position comes from Numeric.Scale over the range 0 to the action's duration
				// in milliseconds. Begin runs before every Step, so each change restarts the
				// action and jumps straight to that point.
				float progress = Numeric.Scale(0, _action.DurationInMilliseconds);
				_action.Begin();
				_action.Step(progress);
			}
		}
	}
}
