using Evtero.Resource.Scene.V2;
using Evtero.Utils;

namespace Evtero.Resource.Scene.V3
{
	/// <summary>
	/// A property or method of a node type, by name.
	/// </summary>
	public class MemberTypeResource
	{
		public string Name;
	}

	/// <summary>
	/// A node type of a scene: its type id and the properties and methods its nodes' values and
	/// actions refer to by index.
	/// </summary>
	public class NodeTypeResource
	{
		public int Type;
		public MemberTypeResource[] PropertyTypes;
		public MemberTypeResource[] MethodTypes;
	}

	/// <summary>
	/// Textures a renderer node puts out, each to the node at the same index of OutputNodeIndices
	/// through an output of the given type.
	/// </summary>
	public class TextureOutputResource
	{
		public int TargetRendererNodeIndex;
		public int[] OutputTypes;
		public int[] OutputNodeIndices;
	}

	/// <summary>
	/// The effects of a node: the effect interface codes it composes.
	/// </summary>
	public class EffectResource
	{
		public int NodeIndex;
		public UnsafeIntArray Effects;
	}

	/// <summary>
	/// A state of a scene's state machine: its id, kind (exclusive, parallel or final) and
	/// children.
	/// </summary>
	public class StateResource
	{
		public string Id;
		public int StateType;
		public UnsafeIntArray Children;
	}

	/// <summary>
	/// A signal of a source object turned into events: the rules it feeds, the states it is sent
	/// to and the types of its parameters.
	/// </summary>
	public class SignalEventTranslatorResource
	{
		public int SourceIndex;
		public string SignalName;
		public UnsafeIntArray TargetRules;
		public UnsafeIntArray TargetStates;
		public UnsafeIntArray ParameterTypes;
	}
}
