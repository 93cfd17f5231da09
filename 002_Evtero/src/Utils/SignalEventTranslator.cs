/*
 * Bridges named events on any object to IEventListener instances. For each listener it builds a
 * weak handler that sends a SignalEvent, or a SignalEvent<T> carrying the event argument, naming
 * the source and event. It adds each handler through the event's add accessor found by reflection.
 * A handler whose listener has been collected removes itself through UnSubscribe the next time the
 * event fires, and failures are logged, not thrown.
 */
using System;
using System.Reflection;
using Evtero.Dev;
using Evtero.Events;

namespace Evtero.Utils
{
	public static class SignalEventTranslator
	{
		public static void Register(object source, string name, params IEventListener[] listeners)
		{
			Subscribe(source, name, CreateHandler(source, name, listeners));
		}

		public static void Register<T>(object source, string name, params IEventListener[] listeners)
		{
			Subscribe(source, name, CreateHandler<T>(source, name, listeners));
		}

		static void Subscribe(object source, string name, MulticastDelegate[] delegates)
		{
			var type = source.GetType();
			var sendEvent = type.GetRuntimeEvent(name);
			if (sendEvent != null) {
				var add = sendEvent.AddMethod;
				for (var i = 0; i < delegates.Length; i++) {
					try {
						var args = new object[] { delegates[i] };
						// The event's delegate type must match Action, or Action<T> for the
						// generic form. Otherwise the add accessor rejects the argument and only a
						// log line results, while the remaining delegates are still tried.
						add.Invoke(source, args);
					}
					catch {
						Log.WriteLine("Error: Cant subscribe delegate on event {0} of object {1}", name, source);
					}
				}
			}
			else {
				Log.WriteLine("Object {0} doesn't have {1} signal", source, name);
			}
		}

		static void UnSubscribe(object source, string name, MulticastDelegate deleg)
		{
			var type = source.GetType();
			var sendEvent = type.GetRuntimeEvent(name);
			if (sendEvent != null) {
				try {
					var args = new object[] { deleg };
					var remove = sendEvent.RemoveMethod;
					remove.Invoke(source, args);
				}
				catch {
					Log.WriteLine("Error: Cant unsubscribe delegate from event {0} of object {1}", name, source);
				}
			}
		}

		static MulticastDelegate[] CreateHandler(object source, string name, IEventListener[] listener)
		{
			var result = new MulticastDelegate[listener.Length];
			for (var i = 0; i < listener.Length; i++) {
				result[i] = new WeakEventHandler<object, IEventListener>(source, listener[i],
					l => l.SendEvent(new SignalEvent(source, name)),
					(s, d) => UnSubscribe(s, name, d));
			}
			return result;
		}

		static MulticastDelegate[] CreateHandler<T>(object source, string name, IEventListener[] listener)
		{
			var result = new MulticastDelegate[listener.Length];
			for (var i = 0; i < listener.Length; i++) {
				result[i] = new WeakEventHandler<object, IEventListener, T>(source, listener[i],
					(l, p) => l.SendEvent(new SignalEvent<T>(source, name, p)),
					(s, d) => UnSubscribe(s, name, d));
			}
			return result;
		}

	}
}
