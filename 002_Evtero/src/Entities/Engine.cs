/*
 * Runs an entity-component setup in which the Engine gives each component name a bit index and
 * keeps one entity set per requested Filter mask. It updates those sets as entities register,
 * unregister or change components. SystemsCollection watches the engine's system collection and
 * each system's Active and UpdateOrder, rebuilding a sorted array of active systems only after a
 * change. Engine.Update fetches that array once per call and runs each system in ascending
 * UpdateOrder.
 */
using System;
using System.Collections.Generic;
using Evtero.Components;
using Evtero.Utils;

namespace Evtero.Entities
{
	class SystemComparer: IComparer<AbstractSystem>
	{
		public int Compare (AbstractSystem x, AbstractSystem y)
		{
			// Ascending UpdateOrder: orders 5 and 2 give 3, so the system with 2 sorts first.
			return x.UpdateOrder - y.UpdateOrder;
		}
	}
	
	public class SystemsCollection
	{
		private readonly ComponentCollection<AbstractSystem> _collection;
		private AbstractSystem[] _sorted;
		private readonly SystemComparer _comparer = StaticSingleton<SystemComparer>.Instance;
		private int _count;
		/// <summary>
		/// Set by any add, remove, Active or UpdateOrder change and cleared when ActiveSystems
		/// rebuilds; it starts true so the first read builds the array.
		/// </summary>
		private bool _collectionChanged;

		public SystemsCollection(ComponentCollection<AbstractSystem> collection)
		{
			_sorted = EmptyArray<AbstractSystem>.Instance;
			_collection = collection;
			_collection.ComponentAdded+=CollectionComponentAdded;
			_collection.ComponentRemoved+=CollectionComponentRemoved;
			_collectionChanged = true;
		}

		private void CollectionComponentRemoved (AbstractSystem arg1, ComponentRemoveMode arg2)
		{
			arg1.ActiveChanged-=OnComponentStateChanged;
			arg1.UpdateOrderChanged-=OnComponentStateChanged;
			_collectionChanged = true;
		}

		private void CollectionComponentAdded(AbstractSystem obj)
		{
			obj.ActiveChanged+=OnComponentStateChanged;
			obj.UpdateOrderChanged+=OnComponentStateChanged;
			_collectionChanged = true;
		}

		private void OnComponentStateChanged (AbstractSystem component)
		{
			_collectionChanged = true;
		}

		public Components<AbstractSystem> ActiveSystems
		{
			get
			{
				if(_collectionChanged)
				{
					_collectionChanged = false;
					int cc = 0;
					IReadOnlyList<AbstractSystem> all = _collection.All;
					if(all.Count > 0)
					{
						if(_sorted.Length < all.Count)
						{
							// Allocates twice the needed size: with 3 systems and a shorter
							// buffer, 6 slots are made, so small later growth reuses it.
							_sorted = new AbstractSystem[all.Count*2];
						}
						for(int i = 0; i < all.Count; i++)
						{
							AbstractSystem system = all[i];
							if(system.Active)
							{
								_sorted[cc++]=system;
							}
						}
						if(cc > 1)
						{
							// Only the first cc slots are sorted; Array.Sort is not stable, so
							// systems with equal UpdateOrder may come out in any order.
							Array.Sort(_sorted, 0, cc, _comparer);
						}
					}
					// Nulls slots left from the previous, larger count so the buffer drops
					// inactive systems: old count 4 and new count 2 clears slots 3 and 2.
					while(_count > cc)
					{
						_sorted[--_count] = null;
					}
					_count = cc;
				}
				// Collection is the internal buffer itself, so its contents hold only until the
				// next rebuild.
				return new Components<AbstractSystem>
				{
					Collection = _sorted,
					Count = _count
				};
			}
		}
	}

	public abstract class AbstractSystem
	{
		private bool _active;
		private int _updateOrder;
		public readonly Engine Engine;

		public event Action<AbstractSystem> UpdateOrderChanged;
		public event Action<AbstractSystem> ActiveChanged;

		protected AbstractSystem(Engine engine)
		{
			Engine = engine;
			_active = true;
		}

		public bool Active
		{
			set
			{
				if(_active != value)
				{
					_active = value;
					if(ActiveChanged != null)
					{
						ActiveChanged(this);
					}
				}
			}
			get
			{
				return _active;
			}
		}

		public int UpdateOrder
		{
			get
			{
				return _updateOrder;
			}
			set
			{
				if(_updateOrder != value)
				{
					_updateOrder = value;
					if(UpdateOrderChanged != null)
					{
						UpdateOrderChanged(this);
					}
				}
			}
		}

		/// <summary>
		/// Adding to SystemCollection lets SortedSystemCollection pick the system up through the
		/// ComponentAdded handler it subscribed.
		/// </summary>
		public void Register()
		{
			Engine.SystemCollection.Add(this);
		}

		public void Unregister()
		{
			Engine.SystemCollection.Remove(this, ComponentRemoveMode.Deinitialize);
		}

		public abstract void Update(GameTime time);

	}

	public class Engine: GameComponent
	{
		private readonly Dictionary<Filter, SetArray<Entity>> _entitiesMap;
		private readonly SetArray<Entity> _allEntities;
		private readonly Dictionary<string, int> _componentIndexes;
		private int _lastComponentIndex;
		public readonly SystemsCollection SortedSystemCollection;
		public readonly ComponentCollection<AbstractSystem> SystemCollection;
		public readonly int ComponentsCount;

		public Engine(Game game):this(game, 10)
		{
		}

		public Engine(Game game, int componentsCount): base(game)
		{
			ComponentsCount = componentsCount;
			_entitiesMap = new Dictionary<Filter, SetArray<Entity>>(StaticSingleton<FilterComparer>.Instance);
			_allEntities = new SetArray<Entity>();
			_componentIndexes = new Dictionary<string, int>();
			SystemCollection = new ComponentCollection<AbstractSystem>(0);
			SortedSystemCollection = new SystemsCollection(SystemCollection);
			_lastComponentIndex = 0;
		}

		/// <summary>
		/// Indexes are handed out in first-request order and shared by all entities: "pos" then
		/// "vel" get 0 and 1, and asking for "pos" again returns 0 without advancing.
		/// </summary>
		public Index GetComponentIndex(string componentName)
		{
			int index;
			bool hasIndex = _componentIndexes.TryGetValue(componentName, out index);
			if(!hasIndex)
			{
				_componentIndexes[componentName] = _lastComponentIndex;
				index = _lastComponentIndex;
				_lastComponentIndex+=1;
			}
			return new Index(index, componentName);
		}

		public Filter GetFilterByName(params string[] names)
		{
			ulong mask = 0ul;
			for(int i = 0, n = names.Length; i < n; i++)
			{
				Index index = GetComponentIndex(names[i]);
				// Each name sets its bit; C# masks a ulong shift count to 6 bits, so index 64
				// would set bit 0 again.
				mask |= 1ul << index.ComponentIndex;
			}
			return new Filter(mask);
		}

		public Filter GetFilterByIndex(params Index[] indexes)
		{
			ulong mask = 0ul;
			for(int i = 0, n = indexes.Length; i < n; i++)
			{
				mask |= 1ul << indexes[i].ComponentIndex;
			}
			return new Filter(mask);
		}

		public IArrayHolder<Entity> GetAllEntities()
		{
			return _allEntities;
		}

		/// <summary>
		/// On first request, builds and caches the set from every registered entity whose mask
		/// holds all filter bits. Filter 0101 matches entity 0111 but not 0110, and a zero filter
		/// matches every entity. Later registrations and component changes keep the cached set
		/// current.
		/// </summary>
		public IArrayHolder<Entity> GetEntities(Filter filter)
		{
			SetArray<Entity> entities;
			_entitiesMap.TryGetValue(filter, out entities);
			if(entities == null)
			{
				entities = new SetArray<Entity>();
				_entitiesMap[filter] = entities;
				Entity[] array = _allEntities.Array;
				for(int i = 0, n = array.Length; i < n; i++)
				{
					Entity e = array[i];
					if((e.Filter.Mask & filter.Mask) == filter.Mask)
					{
						entities.Add(e);
					}
				}
			}
			return entities;
		}

		public void RegisterEntity(Entity entity)
		{
			_allEntities.Add(entity);
			foreach(Filter filter in _entitiesMap.Keys)
			{
				if((filter.Mask & entity.Filter.Mask) == filter.Mask)
				{
					_entitiesMap[filter].Add(entity);
				}
			}
			entity.FilterChange += OnFilterChange;
		}

		public void UnregisterEntity(Entity entity)
		{
			_allEntities.Remove(entity);
			foreach(Filter filter in _entitiesMap.Keys)
			{
				if((filter.Mask & entity.Filter.Mask) == filter.Mask)
				{
					_entitiesMap[filter].Remove(entity);
				}
			}
			entity.FilterChange -= OnFilterChange;
		}
		
		protected void OnFilterChange(Entity entity)
		{
			// AddComponent and RemoveComponent each flip one bit, so setting a bit raises the mask
			// and clearing one lowers it; equal masks take the removal path, where a zero change
			// mask touches no set.
			if(entity.OldFilter.Mask < entity.Filter.Mask)
			{
				OnComponentAdded(entity);
			}
			else
			{
				OnComponentRemoved(entity);
			}
		}
		
		protected void OnComponentAdded(Entity entity)
		{
			// Only sets whose filter includes a changed bit are touched, since other matching sets
			// already hold the entity: old 011, new 111, filter 101 gains it while filter 011 is
			// skipped.
			ulong changeMask = entity.Filter.Mask ^ entity.OldFilter.Mask;
			foreach(Filter filter in _entitiesMap.Keys)
			{
				if((filter.Mask & entity.Filter.Mask) == filter.Mask && (filter.Mask & changeMask) != 0)
				{
					_entitiesMap[filter].Add(entity);
				}
			}
		}
		
		protected void OnComponentRemoved(Entity entity)
		{
			ulong changeMask = entity.Filter.Mask ^ entity.OldFilter.Mask;
			foreach(Filter filter in _entitiesMap.Keys)
			{
				if((filter.Mask & entity.OldFilter.Mask) == filter.Mask && (filter.Mask & changeMask) != 0)
				{
					_entitiesMap[filter].Remove(entity);
				}
			}		
		}

		public override void Update (GameTime time)
		{
			// The active list is fetched once, so Active or UpdateOrder changes made during this
			// loop take effect on the next Update.
			Components<AbstractSystem> systems = SortedSystemCollection.ActiveSystems;
			AbstractSystem[] array = systems.Collection;
			for(int i = 0;i < systems.Count;i++)
			{
				array[i].Update(time);
			}
		}
	}
}
