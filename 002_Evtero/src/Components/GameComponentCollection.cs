/*
 * Keeps cached lists, drawn from a ComponentCollection, of the active components and of the
 * visible components, with the visible ones sorted by draw order. It subscribes to the
 * collection's add and remove events and to each added component's change events. All of these
 * handlers only set dirty flags, and a list is rebuilt lazily the next time ActiveComponents or
 * VisibleComponents is read. Each result exposes a reused backing array together with a count, so
 * readers must stop at Count rather than at the array length.
 */
using System;
using System.Collections.Generic;
using Evtero.Utils;

namespace Evtero.Components
{
    /// <summary>
    /// Represents collection of game components
    /// </summary>
    /// <typeparam name="T">Type of component</typeparam>
    public class GameComponentCollection<T> where T : GameComponent
    {
        /// <summary>
        /// Bit flags marking which cached list is stale; All sets both bits so that both lists are
        /// rebuilt.
        /// </summary>
        [Flags]
        private enum Dirty : byte
        {
            Active = 1,
            Visible = 2,
            All = 3
        }

        /// <summary>
        /// Shared comparer that orders by ascending DrawOrder; it is used only for the visible
        /// list.
        /// </summary>
        private readonly GameComponentComparer _comparer = StaticSingleton<GameComponentComparer>.Instance;
        private readonly ComponentCollection<T> _collection;
        /// <summary>
        /// Backing arrays can be longer than the cached counts, and slots past the count are kept
        /// null.
        /// </summary>
        private T[] _active;
        private int _activeCount;
        private T[] _visible;
        private int _visibleCount;
        private Dirty _dirty;


        /// <summary>
        /// Initializes new instance of GameComponentCollection
        /// </summary>
        /// <param name="collection">Parent collection</param>
        public GameComponentCollection(ComponentCollection<T> collection)
        {
            // Empty arrays let the first rebuild grow from length zero without null checks.
            _active = EmptyArray<T>.Instance;
            _visible = EmptyArray<T>.Instance;
            _collection = collection;
            // Per-component change events are attached in CollectionComponentAdded, so only
            // components added after construction get them.
            _collection.ComponentAdded += CollectionComponentAdded;
            _collection.ComponentRemoved += CollectionComponentRemoved;
            // Starting fully dirty makes the first read of either property build its list from
            // whatever the collection already holds.
            _dirty = Dirty.All;
        }

        /// <summary>
        /// Detaches the same three handlers that CollectionComponentAdded attaches, so a removed
        /// component no longer marks the lists stale; the remove mode is ignored.
        /// </summary>
        private void CollectionComponentRemoved(T arg1, ComponentRemoveMode arg2)
        {
            arg1.VisibleChanged -= OnVisibleStateChanged;
            arg1.DrawOrderChanged -= OnVisibleStateChanged;
            arg1.ActiveChanged -= OnActiveStateChanged;
            _dirty = Dirty.All;
        }

        private void CollectionComponentAdded(T obj)
        {
            obj.VisibleChanged += OnVisibleStateChanged;
            // A draw order change marks only the visible list, because only that list is sorted.
            obj.DrawOrderChanged += OnVisibleStateChanged;
            obj.ActiveChanged += OnActiveStateChanged;
            _dirty = Dirty.All;
        }

        private void OnActiveStateChanged(GameComponent component)
        {
            // OR-ing keeps any pending Visible flag set until that list is rebuilt.
            _dirty |= Dirty.Active;
        }

        private void OnVisibleStateChanged(GameComponent component)
        {
            _dirty |= Dirty.Visible;
        }

        /// <summary>
        /// Gets only active components
        /// </summary>
        public Components<T> ActiveComponents
        {
            get
            {
                if ((_dirty & Dirty.Active) == Dirty.Active)
                {
                    _dirty &= ~Dirty.Active;
                    int cnt = 0;
                    IReadOnlyList<T> all = _collection.All;
                    if (all.Count > 0)
                    {
                        if (_active.Length < all.Count)
                        {
                            // Example: with 3 components and an empty array, a 6-slot array is
                            // allocated, which leaves room to grow before the next allocation.
                            _active = new T[all.Count * 2];
                        }
                        for (int i = 0; i < all.Count; i++)
                        {
                            T cmp = all[i];
                            if (cmp.Active)
                            {
                                _active[cnt++] = cmp;
                            }
                        }
                    }
                    // Clears slots left from a longer previous result so that dropped components
                    // are not held; e.g. a previous count of 5 and a new count of 2 null indices
                    // 4, 3 and 2.
                    while (_activeCount > cnt)
                    {
                        _active[--_activeCount] = null;
                    }
                    _activeCount = cnt;
                }
                // The result shares the internal array, so its contents change at the next
                // rebuild.
                return new Components<T>
                    {
                        Collection = _active,
                        Count = _activeCount
                    };
            }
        }

        /// <summary>
        /// Gets only visible components
        /// </summary>
        public Components<T> VisibleComponents
        {
            get
            {
                if ((_dirty & Dirty.Visible) == Dirty.Visible)
                {
                    _dirty &= ~Dirty.Visible;
                    int cnt = 0;
                    IReadOnlyList<T> all = _collection.All;
                    if (all.Count > 0)
                    {
                        if (_visible.Length < all.Count)
                        {
                            _visible = new T[all.Count * 2];
                        }
                        for (int i = 0; i < all.Count; i++)
                        {
                            T cmp = all[i];
                            if (cmp.Visible)
                            {
                                _visible[cnt++] = cmp;
                            }
                        }
                        // Only the first cnt entries are sorted. Array.Sort is unstable, so
                        // components with equal DrawOrder may not keep their collection order.
                        if (cnt > 1)
                        {
                            Array.Sort(_visible, 0, cnt, _comparer);
                        }
                    }
                    while (_visibleCount > cnt)
                    {
                        _visible[--_visibleCount] = null;
                    }
                    _visibleCount = cnt;
                }
                return new Components<T>
                {
                    Collection = _visible,
                    Count = _visibleCount
                };
            }
        }
    }
}
