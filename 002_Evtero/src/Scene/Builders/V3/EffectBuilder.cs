/*
 * Combines a list of effect interface codes into one bitmask and asks the injected EffectFactory
 * for an effect built from that mask. A static table built once maps each EffectInterfaceType
 * value to the InterfaceMask of the matching graphics interface. BuildEffect ORs the table entries
 * for every code it receives.
 */
using System;
using Evtero.Actions;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Resource.Scene.V3;
using Evtero.Rules;
using Evtero.Utils;

namespace Evtero.Scene.Builders.V3
{
	public class EffectBuilder
	{
		private readonly EffectFactory _effectFactory;

		public EffectBuilder (EffectFactory effectFactory)
		{
			this._effectFactory = effectFactory;
		}

		/// <summary>
		/// The table has 13 slots and 12 of them are assigned. A slot that is not assigned stays 0,
		/// so its code adds nothing to the mask.
		/// </summary>
		private static readonly int[] EffectInterfaceTypes = CreateEffectTypes ();
		private static int[] CreateEffectTypes ()
		{
			var interfaces = new Int32[13];

			interfaces [(int)EffectInterfaceType.Brightness] = Graphics.Brightness.InterfaceMask;
			interfaces [(int)EffectInterfaceType.VertexColor] = Graphics.VertexColor.InterfaceMask;
			interfaces [(int)EffectInterfaceType.Contrast] = Graphics.Contrast.InterfaceMask;
			interfaces [(int)EffectInterfaceType.Hue] = Graphics.Hue.InterfaceMask;
			interfaces [(int)EffectInterfaceType.Mask] = Graphics.Mask.InterfaceMask;
			interfaces [(int)EffectInterfaceType.Saturation] = Graphics.Saturation.InterfaceMask;
			interfaces [(int)EffectInterfaceType.YuvConversion] = Graphics.YuvConversion.InterfaceMask;
			interfaces [(int)EffectInterfaceType.ColorOffset] = Graphics.ColorOffset.InterfaceMask;
			interfaces [(int)EffectInterfaceType.MultiTexture] = Graphics.MultiTexture.InterfaceMask;
			interfaces [(int)EffectInterfaceType.Blur] = Graphics.Blur.InterfaceMask;
			interfaces [(int)EffectInterfaceType.Light] = Graphics.Light.InterfaceMask;
			interfaces [(int)EffectInterfaceType.MultiMask] = Graphics.MultiMask.InterfaceMask;

			return interfaces;
		}

		public Effect BuildEffect (UnsafeIntArray interfaces)
		{
			int interfaceMask = 0;
			for (int i = 0; i < interfaces.Length; i++) {
				// For example, the codes {Brightness, Hue} give Brightness.InterfaceMask |
				// Hue.InterfaceMask. A repeated code leaves the mask unchanged, and an empty array
				// gives 0. A code outside 0..12 throws IndexOutOfRangeException.
				interfaceMask |= EffectInterfaceTypes [interfaces [i]];
			}

			return this._effectFactory.CreateEffect (interfaceMask);
		}
	}
}
