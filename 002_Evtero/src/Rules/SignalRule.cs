/*
 * Matches SignalEvent events by signal name and sender; a generic variant also compares a typed
 * parameter. Sender and name come from the constructor or from SetContext. The parameterless and
 * parameter-only constructors leave them null, so SetContext must be called before Test.
 */
using System;
using Evtero.Events;
using Evtero.Utils;

namespace Evtero.Rules
{
    public class SignalRule: AbstractRule
    {
        object _signalSender;
        string _signalName;

        public SignalRule(object signalSender, string signalName)
        {
            SetContext(signalSender, signalName);
        }

        public SignalRule() { }

        public object SignalSender { get { return _signalSender; } }
        public string SignalName { get { return _signalName; } }

        public override bool Test(Event e)
        {
            var me = e as SignalEvent;
            // Equals is called on the stored name and sender, with the event's values passed as
            // arguments.
            return me != null && _signalName.Equals(me.Name) && _signalSender.Equals(me.Sender);
        }

        public void SetContext(object signalSender, string signalName)
        {
            _signalSender = signalSender;
            _signalName = signalName;
        }
    }

    public class SignalRule<T>: SignalRule
    {
        public T Param;
        public Func <T, T, bool> Comparer;

        public SignalRule(object signalSender, string signalName, T param): base(signalSender, signalName)
        {
            Param = param;
            Comparer = Comparers<T>.EqualsDelegate;
        }

        public SignalRule(T param): this(null, null, param) { }

        public override bool Test(Event e)
        {
            var me = e as SignalEvent<T>;
            // The event type and the parameter are checked first; only then does the base test
            // compare name and sender.
            return me != null && Comparer(me.Param, Param) && base.Test(e);
        }
    }
}
