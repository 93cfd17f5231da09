/*
 * Keeps a shared reference count for each IDisposable and disposes the object when its count falls
 * to zero. The counts sit in a ConditionalWeakTable, which does not keep the objects alive, and
 * every access locks that table. Reference<T> and ReferenceGroup are scoped holders: they add a
 * reference when built and release it when disposed. DisposableSource turns an Action into an
 * IDisposable.
 */
using System;
using System.Runtime.CompilerServices;

namespace Evtero.Utils
{
	class RefCount
	{
		public int ReferenceCount;
	}

	public static class DisposableExtension
	{
		private static readonly ConditionalWeakTable<System.IDisposable, RefCount> RefCounts = new ConditionalWeakTable<System.IDisposable, RefCount>();

		public static int ReferenceCount(this IDisposable disposable)
		{
			int result = 0;
			if (disposable != null)
			{
				lock (RefCounts)
				{
					RefCount refCount;
					RefCounts.TryGetValue(disposable, out refCount);
					if (refCount != null)
						result = refCount.ReferenceCount;
				}
			}
			return result;
		}

		public static void AddReference(this IDisposable disposable)
		{
			if (disposable != null)
			{
				lock (RefCounts)
				{
					var refCount = RefCounts.GetOrCreateValue(disposable);
					refCount.ReferenceCount++;
				}
			}
		}

		public static void Release(this IDisposable disposable)
		{
			if (disposable != null)
			{
				lock (RefCounts)
				{
					var refCount = RefCounts.GetOrCreateValue(disposable);
					refCount.ReferenceCount--;
					// Releasing an object that was never referenced creates a count of 0, drops it
					// to -1 and disposes the object at once. Disposal runs while the lock is still
					// held.
					if (refCount.ReferenceCount <= 0)
					{
						RefCounts.Remove(disposable);
						disposable.Dispose();
					}
				}
			}
		}

		public static IDisposable KeepReferences(this IDisposable obj)
		{
			return new Reference<IDisposable>(obj);
		}

		public static IDisposable KeepReferences(params IDisposable[] objects)
		{
			return new ReferenceGroup(objects);
		}
	}

	public sealed class Reference<T> : IDisposable where T : class, IDisposable
	{
		private T _value;

		/// <summary>
		/// Leaves the value null. AddReference and Release skip null, so Dispose and ReAssign still
		/// work on an empty Reference.
		/// </summary>
		public Reference()
		{
		}

		public Reference(T value)
		{
			_value = value;
			_value.AddReference();
		}

		public void ReAssign(T obj)
		{
			// The new value gains a reference before the old one is released. Reassigning the same
			// object keeps it alive.
			obj.AddReference();
			_value.Release();
			_value = obj;
		}

		public T Value
		{
			get { return _value; }
		}

		public void Dispose()
		{
			_value.Release();
			_value = null;
		}
	}

	public sealed class ReferenceGroup : IDisposable
	{
		private readonly System.Collections.Generic.IEnumerable<IDisposable> _objects;

		public ReferenceGroup(System.Collections.Generic.IEnumerable<IDisposable> objects)
		{
			_objects = objects;
			foreach (var item in _objects)
			{
				item.AddReference();
			}
		}

		public void Dispose()
		{
			foreach (var item in _objects)
			{
				item.Release();
			}
		}
	}

	public sealed class DisposableSource : IDisposable
	{
		private readonly Action _action;

		public DisposableSource(Action action)
		{
			if (action == null)
				throw new ArgumentNullException("action");
			_action = action;
		}

		/// <summary>
		/// Runs the action on every call, not only the first.
		/// </summary>
		public void Dispose()
		{
			_action();
		}
	}
}
