using System;
using System.Collections.Generic;

namespace Evtero.Components
{
    /// <summary>
    /// Represents collection of game components
    /// </summary>
    /// <typeparam name="T">Type of component</typeparam>
    public class ComponentCollection<T> where T : class
    {
        private readonly List<T> _all;

        /// <summary>
        /// Initializes new instance of ComponentCollection
        /// </summary>
        /// <param name="capacity">Capacity</param>
        public ComponentCollection(int capacity = 4)
        {
            _all = new List<T>(capacity);
        }

        /// <summary>
        /// Occurs when component has been added to collection
        /// </summary>
        public event Action<T> ComponentAdded;

        /// <summary>
        /// Occurs when component has been removed from collection
        /// </summary>
        public event Action<T, ComponentRemoveMode> ComponentRemoved;

        /// <summary>
        /// Adds new component
        /// </summary>
        /// <param name="component">Component</param>
        public void Add(T component)
        {
            // Null is ignored silently. Duplicates are not checked, so adding one component twice
            // stores it twice and raises ComponentAdded twice.
            if (component != null)
            {
                _all.Add(component);
                // Handler copied to a local so that an unsubscribe between the null check and the
                // call cannot invoke null.
                var ca = ComponentAdded;
                if (ca != null)
                {
                    ca(component);
                }
            }
        }

        /// <summary>
        /// Removes specified game component
        /// </summary>
        /// <param name="component">Component</param>
        /// <param name="mode">Remove mode</param>
        public void Remove(T component, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            // ComponentRemoved fires only if the component was present; just its first occurrence
            // is removed.
            if (component != null && _all.Remove(component))
            {
                var r = ComponentRemoved;
                if (r != null)
                {
                    r(component, mode);
                }
            }
        }

        /// <summary>
        /// Removes all game components
        /// </summary>
        /// <param name="mode">Remove mode</param>
        public void RemoveAll(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            var r = ComponentRemoved;
            if (r != null)
            {
                // Removes one at a time so each handler runs after its component has left the
                // list. Count is re-read, so handlers that change the list are tolerated.
                while (_all.Count > 0)
                {
                    var component = _all[0];
                    _all.Remove(component);
                    r(component, mode);
                }
            }
            else
            {
                // With no subscribers there is nothing to notify, so everything is cleared at
                // once.
                _all.Clear();
            }
        }

        /// <summary>
        /// Gets all components
        /// </summary>
        public IReadOnlyList<T> All
        {
            // Exposes the live list, so holders see later additions and removals.
            get { return _all; }
        }
    }
}
