using System;
using System.Runtime.InteropServices;

namespace Evtero.Resource.Package
{
	/// <summary>
	/// Raw records of a package buffer: a pointer and the number of records.
	/// </summary>
	public unsafe class UnsafeArray
	{
		public readonly IntPtr Pointer;
		public readonly int ElementsCount;

		public UnsafeArray(IntPtr pointer, int elementsCount)
		{
			Pointer = pointer;
			ElementsCount = elementsCount;
		}
	}

	/// <summary>
	/// An action bound to a node under a name.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ActionBindingData
	{
		public int NodeIndex;
		public int ActionIndex;
		public int NameIndex;
	}

	/// <summary>
	/// An action connected to a member (property or method) of a node.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ActionConnectionData
	{
		public int ActionIndex;
		public int NodeIndex;
		public uint MemberIndex;
	}

	/// <summary>
	/// A state machine state bound to a node.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct StateBindingData
	{
		public int NodeIndex;
		public int StateIndex;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct TransitionData
	{
		public int SourceStateIndex;
		public int TargetStateIndex;
		public int RuleIndex;
	}

	/// <summary>
	/// An action run when a state is entered.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OnEnterConnectionData
	{
		public int StateIndex;
		public int ActionIndex;
	}

	/// <summary>
	/// An action run on a transition.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct OnTransitionConnectionData
	{
		public int TransitionIndex;
		public int ActionIndex;
	}

	/// <summary>
	/// GPU states (blend, sampler, rasterizer, stencil, projection) bound to a node.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GpuStateBindingData
	{
		public int NodeIndex;
		public int StateIndex;
	}

	/// <summary>
	/// A node whose models come from another node.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct ParentModelBindingData
	{
		public int NodeIndex;
		public int ParentModelNodeIndex;
	}

	/// <summary>
	/// A light model node and the node whose transform places the light.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LightNodeBindingData
	{
		public int LightModelNodeIndex;
		public int LightTransformNodeIndex;
	}

	/// <summary>
	/// A layout element node added to a layout group node.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LayoutElementBindingData
	{
		public int LayoutGroupNodeIndex;
		public int LayoutElementNodeIndex;
	}

	/// <summary>
	/// A node placed as the content of a layout element node.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct LayoutContentBindingData
	{
		public int LayoutElementNodeIndex;
		public int LayoutContentNodeIndex;
	}
}
