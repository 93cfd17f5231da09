using Evtero.Utils;

namespace Evtero.Resource.Scene.V3
{
	/// <summary>
	/// A property of a node type, by name; its index in the node type is the member index
	/// connectors use.
	/// </summary>
	public class PropertyTypeResource
	{
		public string Name;
	}

	/// <summary>
	/// A method of a node type, by name; its index in the node type is the member index
	/// method actions use.
	/// </summary>
	public class MethodTypeResource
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
		public PropertyTypeResource[] PropertyTypes;
		public MethodTypeResource[] MethodTypes;
	}

	/// <summary>
	/// Textures a renderer node puts out: each goes to the node at OutputNodeIndices[i], through
	/// an output of type OutputTypes[i] (a TextureOutputType code).
	/// </summary>
	public class TextureOutputResource
	{
		public int TargetRendererNodeIndex;
		public int[] OutputTypes;
		public int[] OutputNodeIndices;
	}

	/// <summary>
	/// The effect of a node, as the EffectInterfaceType codes of the interfaces it combines.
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
