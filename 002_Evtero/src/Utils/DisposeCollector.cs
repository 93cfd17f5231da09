/*
 * Groups disposables under an owner object so they can be disposed together. The lists live in a
 * ConditionalWeakTable, which holds each owner key weakly. If the owner is collected first, its
 * list is dropped without being disposed; DisposeAndRemove is the only step that disposes.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Evtero.Utils
{
	public class DisposeCollector
	{
		private readonly ConditionalWeakTable<object, List<System.IDisposable>> _disposableOwnershipTable;

		public DisposeCollector()
		{
			_disposableOwnershipTable = new ConditionalWeakTable<object, List<System.IDisposable>>();
		}

		public T Add<T>(object key, T obj) where T : System.IDisposable
		{
			var list = _disposableOwnershipTable.GetOrCreateValue(key);
			list.Add(obj);
			return obj;
		}

		public T Remove<T>(object key, T obj) where T : System.IDisposable
		{
			// An unknown key gets a new empty list here rather than causing a failure.
			var list = _disposableOwnershipTable.GetOrCreateValue(key);
			list.Remove(obj);
			return obj;
		}

		public void DisposeAndRemove(object key)
		{
			List<System.IDisposable> list;
			// For an unknown key, list stays null and the call does nothing.
			_disposableOwnershipTable.TryGetValue(key, out list);
			if (list != null)
			{
				for (var i = 0; i < list.Count; i++)
				{
					list[i].Dispose();
				}
				_disposableOwnershipTable.Remove(key);
			}
		}
	}
}
