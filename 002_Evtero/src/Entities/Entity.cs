/*
 * An entity stores one data holder per component index in a fixed-size array and records the
 * filled indexes as a bit mask in Filter, keeping the previous mask in OldFilter. AddComponent,
 * RemoveComponent and the Filter setter raise FilterChange. After Register, the Engine handles
 * that event to move the entity between its filter sets.
 */
using System;
using System.Collections.Generic;
using Evtero.Utils;

namespace Evtero.Entities
{
	public struct Index
	{
		public readonly int ComponentIndex;
		public readonly string ComponentName;

		internal Index(int index, string name)
		{
			ComponentIndex = index;
			ComponentName = name;
		}
	}

	public struct Filter
	{
		public readonly ulong Mask;

		internal Filter(ulong mask)
		{
			Mask = mask;
		}

		public bool Equals(Filter obj)
		{
			return Mask == obj.Mask;
		}
	}

	public class FilterComparer: IEqualityComparer<Filter>
	{
		public FilterComparer()
		{
		}

		#region IEqualityComparer implementation

		public bool Equals(Filter x, Filter y)
		{
			return x.Mask == y.Mask;
		}

		public int GetHashCode (Filter obj)
		{
			// The cast keeps the low 32 bits of the mask, so masks differing only in higher bits
			// share a hash and are told apart by Equals.
			return (int) obj.Mask;
		}

		#endregion
	}
	
	public class Entity
	{
		private readonly IDataHolder[] _components;
		private readonly Engine _engine;
		private Filter _filter;
		private Filter _oldFilter;

		public event Action<Entity> FilterChange;

		public Entity(Engine engine)
		{
			_filter = new Filter(0);
			_oldFilter = new Filter(0);
			_engine = engine;
			_components = new IDataHolder[engine.ComponentsCount];
		}

		public IDataHolder this[Index index]
		{
			get
			{
				return _components[index.ComponentIndex];
			}
		}

		public Filter OldFilter
		{
			get
			{
				return _oldFilter;
			}
		}

		public Filter Filter
		{
			get
			{
				return _filter;
			}
			set
			{
				bool filterChanged = !_filter.Equals(value);
				if(filterChanged)
				{
					_oldFilter = new Filter(_filter.Mask);
					_filter = value;
					if(FilterChange!=null)
					{
						FilterChange(this);
					}
				}
			}
		}

		public void Register()
		{
			_engine.RegisterEntity(this);
		}

		public void Unregister()
		{
			_engine.UnregisterEntity(this);
		}

		/// <summary>
		/// Throws if the slot is empty or holds another type; Get returns default(T) in those cases
		/// instead.
		/// </summary>
		public T GetStrict<T>(Index index)
		{
			return ((DataHolder<T>)_components[index.ComponentIndex]).Data;
		}

		public T Get<T>(Index index)
		{
			DataHolder<T> data = _components[index.ComponentIndex] as DataHolder<T>;
			return data != null? data.Data: default(T);
		}

		public void SetStrict<T>(Index index, T component)
		{
			((DataHolder<T>)_components[index.ComponentIndex]).Data = component;
		}

		/// <summary>
		/// Only replaces data in an existing holder of type T and never creates one; AddComponent
		/// is what fills an empty slot.
		/// </summary>
		public void Set<T>(Index index, T component)
		{
			DataHolder<T> data = _components[index.ComponentIndex] as DataHolder<T>;
			if(data != null)
			{
				data.Data = component;
			}
		}

		public bool HasComponent<T>(Index index)
		{
			return (_components[index.ComponentIndex] as DataHolder<T>) != null;
		}

		public Index AddComponent<T>(string componentName, T component)
		{
			// Adding a name already present replaces its holder with the mask unchanged;
			// FilterChange still fires, but the Engine then sees a zero change mask and touches no
			// set.
			_oldFilter = _filter;
			Index index = _engine.GetComponentIndex(componentName);
			int indexInData = index.ComponentIndex;
			_filter = new Filter(_filter.Mask | (1ul << indexInData));
			_components[indexInData] = new DataHolder<T>(component);
			if(FilterChange!=null)
			{
				FilterChange(this);
			}
			return index;
		}

		public void RemoveComponent(string componentName)
		{
			_oldFilter = _filter;
			// An unknown name gets a new index here, so removing a never-added component still
			// consumes an index.
			Index index = _engine.GetComponentIndex(componentName);
			int indexInData = index.ComponentIndex;
			_filter = new Filter(_filter.Mask & ~(1ul << indexInData));
			_components[indexInData] = null;
			if(FilterChange!=null)
			{
				FilterChange(this);
			}
		}
	}
}
