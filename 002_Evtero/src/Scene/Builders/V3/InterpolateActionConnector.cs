/*
 * Binds an interval action that already exists to a member of a component, found by memberIndex in
 * NodeReflectInfo. The property connectors give the action a typed property holder. The Func
 * connectors first unwrap the MethodAction held inside an IntervalAction, then give it a method
 * holder. Every connector also sets Instance to the component, so the holder acts on that object.
 */
namespace Evtero.Scene.Builders.V3
{
	public class InterpolateActionConnector<T> : IConnector
	{
		public void Connect (Actions.Interval.AbstractIntervalAction action, Evtero.Components.IReflectComponent component, NodeReflectInfo reflectInfo, uint memberIndex)
		{
			var interpolateAction = (Actions.Interval.InterpolateProperty<T>)action;
			// Both casts depend on the action kind and T matching the member at memberIndex. A
			// mismatch throws InvalidCastException.
			interpolateAction.Holder = (Components.IPropertyHolder<T>)reflectInfo.PropertyHolder[memberIndex];
			interpolateAction.Instance = component;
		}
	}

	public class DiscreteActionConnector<T> : IConnector
	{
		public void Connect (Actions.Interval.AbstractIntervalAction action, Evtero.Components.IReflectComponent component, NodeReflectInfo reflectInfo, uint memberIndex)
		{
			var discreteAction = (Actions.Interval.DiscreteProperty<T>)action;
			discreteAction.Holder = (Components.IPropertyHolder<T>)reflectInfo.PropertyHolder[memberIndex];
			discreteAction.Instance = component;
		}
	}

	public class FuncActionConnector : IConnector
	{
		public void Connect (Actions.Interval.AbstractIntervalAction action, Evtero.Components.IReflectComponent component, NodeReflectInfo reflectInfo, uint memberIndex)
		{
			var intervalAction = (Actions.Interval.IntervalAction)action;
			// The method action is reached through IntervalAction.Action, so the action passed in
			// must be an IntervalAction that wraps a MethodAction.
			var methodAction = (Actions.MethodAction)intervalAction.Action;
			methodAction.Holder = reflectInfo.MethodHolder[memberIndex];
			methodAction.Instance = component;
		}
	}

	public class FuncParamActionConnector<T> : IConnector
	{
		public void Connect (Actions.Interval.AbstractIntervalAction action, Evtero.Components.IReflectComponent component, NodeReflectInfo reflectInfo, uint memberIndex)
		{
			var intervalAction = (Actions.Interval.IntervalAction)action;
			// The generic holder type must match the parameter type T of the MethodParamAction<T>,
			// otherwise the cast throws.
			var methodAction = (Actions.MethodParamAction<T>)intervalAction.Action;
			methodAction.Holder = (Components.IMethodHolder<T>)reflectInfo.MethodHolder[memberIndex];
			methodAction.Instance = component;
		}
	}
}
