using System;

namespace Evtero.Utils
{
	/// <summary>
	/// Marks a field that refers to an object its owner does not own: with false, the owner
	/// neither keeps it alive for the dispose tracker nor disposes it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class WeakReferenceAttribute : Attribute
	{
		public readonly bool Owned;

		public WeakReferenceAttribute(bool owned)
		{
			Owned = owned;
		}
	}
}
