/*
 * Provides the glue for turning named signals into rules and event registrations. EventKey and its
 * comparer key lookups by signal name and source object. SignalEventSubscriber registers listeners
 * with SignalEventTranslator, and SignalRuleCreator builds SignalRules. Both expose an untyped and
 * a typed entry point through IGenericFunctions.
 */
using Evtero.Rules;
using Evtero.Scene.Builders.V2;
using Evtero.Utils;

namespace Evtero.Scene.V2.Builders.V2
{
    public struct EventKey
    {
        public string Name;
        public object Instance;

        public EventKey(string name, object instance)
        {
            Name = name;
            Instance = instance;
        }
    }

    public class EventComparer : System.Collections.Generic.IEqualityComparer<EventKey>
    {
        public bool Equals(EventKey x, EventKey y)
        {
            // Names compare by string value, while instances compare by reference, since both
            // operands are typed as object.
            return x.Name == y.Name && x.Instance == y.Instance;
        }

        public int GetHashCode(EventKey obj)
        {
            return obj.Name.GetHashCode() ^ obj.Instance.GetHashCode();
        }
    }

    internal struct SignalEventContext
    {
        public readonly string SignalName;
        public readonly object SignalSource;

        public readonly Evtero.Events.IEventListener EventListener;

        public SignalEventContext(string signalName, object signalSource, Evtero.Events.IEventListener eventListener)
        {
            SignalName = signalName;
            SignalSource = signalSource;
            EventListener = eventListener;
        }
    }

    internal class SignalEventSubscriber : IGenericFunctions<SignalEventContext, Unit>
    {
        public Unit Function(SignalEventContext context)
        {
            SignalEventTranslator.Register(context.SignalSource, context.SignalName, context.EventListener);
            return Unit.Nothing;
        }

        /// <summary>
        /// The typed variant passes T on, so the translator registers for a signal carrying a T
        /// payload.
        /// </summary>
        public Unit Function<T>(SignalEventContext context)
        {
            SignalEventTranslator.Register<T>(context.SignalSource, context.SignalName, context.EventListener);
            return Unit.Nothing;
        }
    }
    
    public class SignalRuleCreator : IGenericFunctions<SignalRuleContext, AbstractRule>
    {
        public AbstractRule Function(SignalRuleContext context)
        {
            return new SignalRule(context.SignalSource, context.SignalName);
        }
        /// <summary>
        /// Converts the first entry of the context parameters to T, then uses it as the rule's
        /// typed parameter.
        /// </summary>
        public AbstractRule Function<T>(SignalRuleContext context)
        {
            var param = ResourceConverter.Convert<T>(context.Params[0]);
            return new SignalRule<T>(context.SignalSource, context.SignalName, param);
        }
    }
}
