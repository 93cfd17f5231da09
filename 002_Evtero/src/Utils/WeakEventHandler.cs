/*
 * Provides event handlers that hold the subscriber only through a WeakReference while keeping the
 * event source strongly. Each variant, for zero to three event arguments, converts implicitly to
 * the matching Action delegate bound to its OnEvent, so it can be added straight to an event.
 * OnEvent passes the live subscriber and the arguments to the stored action. Once the subscriber
 * has been collected, it instead calls the unsubscribe callback with the source and a delegate for
 * itself. The static Make methods only let the compiler infer the type arguments.
 */
using System;

namespace Evtero.Utils
{
	public abstract class WeakEventHandlerBase<S>
	{
		public readonly WeakReference WeakReference;
		public readonly S Source;

		protected WeakEventHandlerBase(S source, object obj)
		{
			Source = source;
			WeakReference = new WeakReference(obj);
		}
	}

	public class WeakEventHandler<S, C> : WeakEventHandlerBase<S>
	{
		readonly Action<S, Action> _unsubscribe;
		/// <summary>
		/// The subscriber reaches the action only as its first argument. An action that captured
		/// the subscriber itself would keep it alive, and the weak reference would never clear.
		/// </summary>
		readonly Action<C> _action;

		public WeakEventHandler(S source, C obj, Action<C> action, Action<S, Action> unsub) : base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}

		public void OnEvent()
		{
			var tgt = WeakReference.Target;
			if (tgt != null) {
				// The strong local taken from Target keeps the subscriber alive for the whole
				// call, even if a collection runs meanwhile.
				_action((C)tgt);
				return;
			}
			// OnEvent here is a new delegate, but delegates with the same target and method
			// compare equal, so it removes the one added through the implicit conversion. The
			// event that arrived after collection is dropped.
			_unsubscribe(Source, OnEvent);
		}

		public static implicit operator Action(WeakEventHandler<S, C> handler)
		{
			return handler.OnEvent;
		}
	}

	public class WeakEventHandler<S, C, T> : WeakEventHandlerBase<S>
	{
		readonly Action<S, Action<T>> _unsubscribe;
		readonly Action<C, T> _action;

		public WeakEventHandler(S source, C obj, Action<C, T> action, Action<S, Action<T>> unsub) : base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}

		public void OnEvent(T param)
		{
			var tgt = WeakReference.Target;
			if (tgt != null) {
				_action((C)tgt, param);
				return;
			}
			_unsubscribe(Source, OnEvent);
		}

		public static implicit operator Action<T>(WeakEventHandler<S, C, T> handler)
		{
			return handler.OnEvent;
		}
	}

	public class WeakEventHandler<S, C, T1, T2> : WeakEventHandlerBase<S>
	{
		readonly Action<S, Action<T1, T2>> _unsubscribe;
		readonly Action<C, T1, T2> _action;

		public WeakEventHandler(S source, C obj, Action<C, T1, T2> action, Action<S, Action<T1, T2>> unsub)
			: base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}

		public void OnEvent(T1 param1, T2 param2)
		{
			var tgt = WeakReference.Target;
			if (tgt != null) {
				_action((C)tgt, param1, param2);
				return;
			}
			_unsubscribe(Source, OnEvent);
		}

		public static implicit operator Action<T1, T2>(WeakEventHandler<S, C, T1, T2> handler)
		{
			return handler.OnEvent;
		}
	}

	public class WeakEventHandler<S, C, T1, T2, T3> : WeakEventHandlerBase<S>
	{
		readonly Action<S, Action<T1, T2, T3>> _unsubscribe;
		readonly Action<C, T1, T2, T3> _action;

		public WeakEventHandler(S source, C obj, Action<C, T1, T2, T3> action,
			Action<S, Action<T1, T2, T3>> unsub) : base(source, obj)
		{
			_unsubscribe = unsub;
			_action = action;
		}

		public void OnEvent(T1 param1, T2 param2, T3 param3)
		{
			var tgt = WeakReference.Target;
			if (tgt != null) {
				_action((C)tgt, param1, param2, param3);
				return;
			}
			_unsubscribe(Source, OnEvent);
		}

		public static implicit operator Action<T1, T2, T3>(WeakEventHandler<S, C, T1, T2, T3> handler)
		{
			return handler.OnEvent;
		}
	}

	public static class WeakEventHandler
	{
		public static WeakEventHandler<S, C> Make<S, C>(S source, C obj, Action<C> action, Action<S, Action> unsub)
		{
			return new WeakEventHandler<S, C>(source, obj, action, unsub);
		}

		public static WeakEventHandler<S, C, T> Make<S, C, T>(S source, C obj, Action<C, T> action,
			Action<S, Action<T>> unsub)
		{
			return new WeakEventHandler<S, C, T>(source, obj, action, unsub);
		}

		public static WeakEventHandler<S, C, T1, T2> Make<S, C, T1, T2>(S source, C obj, Action<C, T1, T2> action,
			Action<S, Action<T1, T2>> unsub)
		{
			return new WeakEventHandler<S, C, T1, T2>(source, obj, action, unsub);
		}

		public static WeakEventHandler<S, C, T1, T2, T3> Make<S, C, T1, T2, T3>(S source, C obj, Action<C, T1, T2, T3> action,
			Action<S, Action<T1, T2, T3>> unsub)
		{
			return new WeakEventHandler<S, C, T1, T2, T3>(source, obj, action, unsub);
		}
	}
}
