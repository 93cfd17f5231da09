using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Fsm;
using Evtero.Rules;
using Evtero.Utils;

namespace Evtero.Scene.Builders.V3
{
	/// <summary>
	/// Actions built for a scene and, at the same indices, the connectors that bind each one to
	/// its target; both are empty when the scene has no actions.
	/// </summary>
	public class ActionBuilderResult
	{
		public AbstractIntervalAction[] Actions = EmptyArray<AbstractIntervalAction>.Instance;
		public IConnector[] Connectors = EmptyArray<IConnector>.Instance;
	}

	public class RuleBuilderResult
	{
		public AbstractRule[] Rules = EmptyArray<AbstractRule>.Instance;
	}

	public class StateBuilderResult
	{
		public AbstractState[] States = EmptyArray<AbstractState>.Instance;
	}

	/// <summary>
	/// Binds a built action to one member of a reflected component.
	/// </summary>
	public interface IConnector
	{
		void Connect(AbstractIntervalAction action, IReflectComponent component, NodeReflectInfo reflectInfo, uint memberIndex);
	}

	/// <summary>
	/// The property and method holders of one node type, at the member indices the scene data
	/// uses.
	/// </summary>
	public class NodeReflectInfo
	{
		public IPropertyHolder[] PropertyHolder;
		public IMethodHolder[] MethodHolder;
	}
}
