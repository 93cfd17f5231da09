/*
 * Accepts only ParamEvent<T> events whose parameter matches Param through Comparer.
 */
using System;
using Evtero.Events;
using Evtero.Utils;

namespace Evtero.Rules
{
    public class ParameterRule<T>: AbstractRule
    {
        public T Param;
        public Func<T, T, bool> Comparer;

        public ParameterRule(T param)
        {
            Param = param;
            Comparer = Comparers<T>.EqualsDelegate;
        }

        public override bool Test(Event e)
        {
            var pe = e as ParamEvent <T>;
            // Comparer receives the event's parameter first and Param second; any other event type
            // fails.
            return pe != null && Comparer(pe.Param, Param);
        }
    }
}
