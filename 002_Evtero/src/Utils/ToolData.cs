/*
 * Attaches profiling data to actions and texture holders in ConditionalWeakTables, which do not
 * keep their keys alive. The setters carry Conditional("PROFILE"), so calls to them are dropped
 * unless PROFILE is defined where they are called. When the setters are dropped, the getters
 * return null.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Evtero.Actions;
using Evtero.Components;
using Evtero.Graphics;

namespace Evtero.Utils
{
	public static class ToolData
	{
		static readonly ConditionalWeakTable<AbstractAction, string> ActionDescriptions = new ConditionalWeakTable<AbstractAction, string>();
		static readonly ConditionalWeakTable<ITextureSourceHolder, IList<GameComponent>> TextureOutputs = new ConditionalWeakTable<ITextureSourceHolder, IList<GameComponent>>(); 

		[Conditional("PROFILE")]
		public static void SetDescription(this AbstractAction action, string description)
		{
			// ConditionalWeakTable.Add throws if this action already has a description.
			ActionDescriptions.Add(action, description);
		}

		[Conditional("PROFILE")]
		public static void SetOutputDescription(this ITextureSourceHolder holder, GameComponent output)
		{
			IList<GameComponent> list;
			if (!TextureOutputs.TryGetValue(holder, out list))
			{
				list = new List<GameComponent>();
				TextureOutputs.Add(holder, list);
			}
			list.Add(output);
		}

		public static System.Collections.Generic.IEnumerable<GameComponent> GetOutputDescription(this ITextureSourceHolder holder)
		{
			IList<GameComponent> outputDescription;
			TextureOutputs.TryGetValue(holder, out outputDescription);
			return outputDescription;
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TAction WithDescription<TAction>(this TAction action, string description) where TAction : AbstractAction
		{
			// Returns the same action so the call can be chained. The description argument is not
			// stored, so GetDescription does not see it.
			return action;
		}

		public static string GetDescription(this AbstractAction action)
		{
			string description;
			if(ActionDescriptions.TryGetValue(action, out description))
				return description;

			return null;		
		}
	}
}
