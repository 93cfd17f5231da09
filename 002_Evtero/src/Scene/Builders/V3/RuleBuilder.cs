/*
 * Turns rule resources into AbstractRule objects through dispatch tables indexed by enum values.
 * BuildRules walks ruleIndices and picks each referenced resource. It records the output position
 * in a shared RuleArray, then dispatches on RuleType to the parameter builder or the signal
 * builder. Those two dispatch again on the parameter type code to a generic factory, which casts
 * the boxed value to T. The builders shown here receive the RuleArray but do not read it.
 */
using System;
using Evtero.Actions;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Resource.Scene.V3;
using Evtero.Rules;
using Evtero.Utils;

namespace Evtero.Scene.Builders.V3
{
	/// <summary>
	/// Массив правил с индексом для вычисления
	/// индекса вложенного правила
	/// </summary>
	public class RuleArray
	{
		/// <summary>
		/// Массив правил
		/// </summary>
		public AbstractRule[] Rules;

		/// <summary>
		/// Индекс в массиве правил текущего обрабатываемого правила
		/// </summary>
		public int CurrentIndex;
	}

	public sealed class RuleBuilder
	{
		/// <summary>
		/// Only the Bool, String and Int slots of the 13 are filled. Invoking an unfilled slot
		/// throws NullReferenceException.
		/// </summary>
		private static readonly Func<Object, AbstractRule>[] ParameterRuleBuildFunc = CreateParameterRuleBuildFunctions ();
		private static Func<Object, AbstractRule>[] CreateParameterRuleBuildFunctions ()
		{
			var funcs = new Func<Object, AbstractRule>[13];

			funcs [(int)ParameterType.Bool] = BuildParamerRuleT<Boolean>;
			funcs [(int)ParameterType.String] = BuildParamerRuleT<String>;
			funcs [(int)ParameterType.Int] = BuildParamerRuleT<Int32>;

			return funcs;
		}


		private static readonly Func<Object, AbstractRule>[] SignalRuleBuildFunc = CreateSignalRuleBuildFunctions ();
		private static Func<Object, AbstractRule>[] CreateSignalRuleBuildFunctions ()
		{
			var funcs = new Func<Object, AbstractRule>[13];

			funcs [(int)ParameterType.Bool] = BuildSignalRuleT<Boolean>;
			funcs [(int)ParameterType.String] = BuildSignalRuleT<String>;
			funcs [(int)ParameterType.Int] = BuildSignalRuleT<Int32>;

			return funcs;
		}

		/// <summary>
		/// The boxed parameter is cast to T, so its stored type must match exactly. For example, a
		/// boxed Int64 given for the Int slot throws InvalidCastException.
		/// </summary>
		private static AbstractRule BuildParamerRuleT<T> (Object param)
		{
			return new ParameterRule<T> ((T)param);
		}

		private static AbstractRule BuildSignalRuleT<T> (Object param)
		{
			return new SignalRule<T> ((T)param);
		}



		private static readonly Func<RuleResource, RuleArray, AbstractRule>[] RuleBuildFunctions = CreateRuleBuildFunctions ();

		private static Func<RuleResource, RuleArray, AbstractRule>[] CreateRuleBuildFunctions ()
		{
			var funcs = new Func<RuleResource, RuleArray, AbstractRule>[2];

			funcs [(int)RuleType.Parameter] = BuildParameterRule;
			funcs [(int)RuleType.Signal] = BuildSignalRule;

			return funcs;
		}


		private static AbstractRule BuildParameterRule (RuleResource resource, RuleArray array)
		{
			var parameterRuleResource = (ParameterRuleResource)resource;
			// The rule needs exactly one parameter type. Zero types or more than one both throw
			// ArgumentException.
			if (parameterRuleResource.ParameterTypes.Length == 1) { //Есть параметр
				return ParameterRuleBuildFunc [parameterRuleResource.ParameterTypes [0]] (parameterRuleResource.Parameters [0]);
			} else { //Нет параметра
				throw new ArgumentException ("Parameter rule without parameters");
			}
		}

		private static AbstractRule BuildSignalRule (RuleResource resource, RuleArray array)
		{
			var parameterRuleResource = (ParameterRuleResource)resource;
			// With no parameter type the result is an untyped SignalRule. Otherwise only the first
			// type and the first parameter are used.
			if (parameterRuleResource.ParameterTypes.Length == 0) { //Нет параметра
				return new SignalRule ();
			} else {
				return SignalRuleBuildFunc [parameterRuleResource.ParameterTypes [0]] (parameterRuleResource.Parameters [0]);
			}
		}


		public RuleBuilderResult BuildRules (UnsafeIntArray ruleIndices, RuleResource[] ruleResources)
		{
			var result = new RuleBuilderResult ();

			// When there are no resources, the result is returned with Rules left unset, even if
			// ruleIndices is not empty.
			if (ruleResources != null && ruleResources.Length > 0) {
				var ruleArray = new RuleArray {
					Rules = new AbstractRule[ruleIndices.Length]
				};
				for (var i = 0; i < ruleIndices.Length; i++) {
					var ruleIndex = ruleIndices [i];
					var ruleResource = ruleResources [ruleIndex];
					// CurrentIndex is set before the build call so that the builder can tell which
					// output slot it is filling.
					ruleArray.CurrentIndex = i;
					// The table holds two entries, so RuleType must be 0 or 1 or an
					// IndexOutOfRangeException follows.
					ruleArray.Rules [i] = RuleBuildFunctions [ruleResource.RuleType] (ruleResource, ruleArray);
				}

				result.Rules = ruleArray.Rules;
			}
			return result;
		}
	}
}
