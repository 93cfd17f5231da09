/*
 * Shows a progress value by driving interval actions instead of drawing anything itself. A
 * `Numeric` holds the min, value and max, and the `PropertyMap` exposes them along with
 * `ActionId`. During initialization the bar collects the actions named by `ActionId`. Each later
 * value change restarts every collected action, steps it to a time computed from `Numeric` and the
 * action's duration, and then raises `ValueChange` with the new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Scene.V2.Builders.V2;
using Evtero.Utils;

namespace Evtero.Scene.V2.Widgets
{
  public class ProgressBar : SceneObject
  {
    /// <summary>
    /// Built once for the type: the bar's own entries go in first, then the base `SceneObject`
    /// entries are added to the same map.
    /// </summary>
    public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

    readonly List<AbstractIntervalAction> _actions;
    public readonly Numeric Numeric;
    public string ActionId;

    public ProgressBar(Game game) : base(game)
    {
      _actions = new List<AbstractIntervalAction>();
      Numeric = new Numeric();
      // The upper bound starts at 1, which matches the registered default for `Max`.
      Numeric.Max = 1;
      Numeric.ValueChange += OnValueChange;
    }

    public event Action<float> ValueChange;

    public override PropertyMap GetPropertyMap()
    {
      return PropertyMap;
    }

    protected static PropertyMap RegisterProperties(PropertyMap map)
    {
      map
        .Register<ProgressBar, string>("ActionId", (o, v) => o.ActionId = v, o => o.ActionId, null)

        .Register<ProgressBar, float>("Min", (o, v) => o.Numeric.Min = v, o => o.Numeric.Min, 0f)
        .Register<ProgressBar, float>("Value", (o, v) => o.Numeric.Value = v, o => o.Numeric.Value, 0f)
        .Register<ProgressBar, float>("Max", (o, v) => o.Numeric.Max = v, o => o.Numeric.Max, 1f)
        ;

      return SceneObject.RegisterProperties(map);
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();
      // `ActionId` is only read here, so it must be set before initialization for any actions to
      // be collected; without it the list stays empty and value changes only raise the event.
      if (!string.IsNullOrEmpty(ActionId))
      {
        BuildersHelper.CollectSingleAction(this, ActionId, _actions);
        // Applies the initial state at once, so the actions match the configured value before any
        // change occurs.
        SetActionState(Numeric.Min, Numeric.Value, Numeric.Max);
      }
    }

    /// <summary>
    /// Subscribed to `Numeric.ValueChange` in the constructor; it updates the actions before
    /// notifying listeners.
    /// </summary>
    protected void OnValueChange(float min, float value, float max)
    {
      SetActionState(min, value, max);
      if (ValueChange != null)
        ValueChange(value);
    }

    protected void SetActionState(float min, float value, float max)
    {
      // The count is read once before the loop starts.
      for (int i = _actions.Count, j = 0; j < i; j++)
      {
        // The step time comes from `Numeric.Scale` over the range 0 to the action's duration in
        // milliseconds; `Begin` then restarts the action and `Step` jumps it to that time.
        float time = Numeric.Scale(0, _actions[j].DurationInMilliseconds);
        _actions[j].Begin();
        _actions[j].Step(time);
      }
    }
  }
}
