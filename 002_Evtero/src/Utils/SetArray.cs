/*
 * Keeps distinct items in a HashSet and hands out a cached array copy, rebuilt on the next Array
 * read only after Add, Remove or Clear changed the set.
 */
using System.Collections.Generic;

namespace Evtero.Utils
{
	public class SetArray<T> : IArrayHolder<T>
	{
		bool _dirty;
		readonly HashSet<T> _hash = new HashSet<T>();
		T[] _entities = EmptyArray<T>.Instance;

		public SetArray()
		{
		}

		public T[] Array
		{
			get
			{
				if (_dirty) {
					_entities = new T[_hash.Count];
					_hash.CopyTo(_entities);
					_dirty = false;
				}
				return _entities;
			}
		}

		public bool Add(T entity)
		{
			var added = _hash.Add(entity);
			_dirty |= added;
			return added;
		}

		public bool Remove(T entity)
		{
			var removed = _hash.Remove(entity);
			_dirty |= removed;
			return removed;
		}

		public void Clear()
		{
			_hash.Clear();
			_dirty = true;
		}
	}
}
