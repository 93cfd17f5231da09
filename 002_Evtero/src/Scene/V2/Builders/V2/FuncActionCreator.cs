/*
 * Creates interval actions that call a component method through a method holder. FuncActionContext
 * carries the component, the holder, the raw parameters and the DoOnEnd flag. The plain Function
 * calls the method with no argument. The generic Function converts the first raw parameter to T
 * and captures it. Both wrap the call in a FuncAction with DoOnEnd and convert it with AsInterval.
 */
using System;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Models;
using Evtero.Scene.Builders.V2;
using Evtero.Utils;

namespace Evtero.Scene.V2.Builders.V2
{
	internal struct FuncActionContext
	{
		public readonly IMethodHolder MethodHolder;
		public readonly IReflectComponent Instance;
		public readonly Object[] Params;
		public readonly bool DoOnEnd;

		public FuncActionContext(IReflectComponent component, IMethodHolder methodHolder, Object[] prm, bool doOnEnd)
		{
			this.Instance = component;
			this.MethodHolder = methodHolder;
			this.Params = prm;
			this.DoOnEnd = doOnEnd;
		}
	}

	internal class FuncActionCreator : IGenericFunctions<FuncActionContext, AbstractIntervalAction>
	{
		public AbstractIntervalAction Function (FuncActionContext context)
		{
			var instance = context.Instance;
			var holder = context.MethodHolder;
			return new FuncAction (() => {
				holder.Invoke (instance);
			}, context.DoOnEnd).AsInterval ();
		}

		public AbstractIntervalAction Function<T> (FuncActionContext context)
		{
			// The conversion runs once, when the action is created, not each time it is invoked.
			// Only Params[0] is read, so an empty Params throws.
			var param = ResourceConverter.Convert<T> (context.Params [0]);

			var instance = context.Instance;
			// The cast requires the holder to be an IMethodHolder<T> for the same T.
			var holder = (IMethodHolder<T>)context.MethodHolder;
			return new FuncAction (() => {
				holder.Invoke (instance, param);
			}, context.DoOnEnd).AsInterval ();
			
		}
	}
}
