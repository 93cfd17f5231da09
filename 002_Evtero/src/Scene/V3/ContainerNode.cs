/*
 * Groups child nodes and passes the node lifecycle on to them. Children live in a component
 * collection whose added and removed events set each child's Parent and initialize, deinitialize
 * or dispose it to match the container's state. SortedChildren exposes the visible and active
 * subsets used by event routing, Update and Draw. Events pass through the optional filters, then
 * go to visible children from last to first until one accepts, and finally to the container
 * itself. Update and Draw walk the active and visible children in forward order.
 */
namespace Evtero.Scene.V3
{
    using System.Collections.Generic;

    using Evtero.Components;
    using Evtero.Events;
    using Evtero.Graphics;
    using Evtero.Models;

    public class ContainerNode : AbstractNode
    {
        private readonly ComponentCollection<AbstractNode> _components;

        public readonly GameComponentCollection<AbstractNode> SortedChildren;

        /// <summary>
        /// Checked in list order on every SendEvent; the first filter that returns true consumes
        /// the event for this whole subtree, including the container itself.
        /// </summary>
        public readonly List<IEventFilter> EventFilters;

        public ContainerNode(Game game, int capacity = 0)
            : base(game)
        {
            _components = new ComponentCollection<AbstractNode>(capacity);
            SortedChildren = new GameComponentCollection<AbstractNode>(_components);
            _components.ComponentAdded += OnChildAdded;
            _components.ComponentRemoved += OnChildRemoved;
            EventFilters = new List<IEventFilter>();
        }

        /// <summary>
        /// Subscriptions are forwarded to the inner collection, so outside handlers are raised by
        /// the same collection events as OnChildAdded and OnChildRemoved.
        /// </summary>
        public event System.Action<AbstractNode> ComponentAdded
        {
            add { this._components.ComponentAdded += value; }
            remove { this._components.ComponentAdded -= value; }
        }

        public event System.Action<AbstractNode, ComponentRemoveMode> ComponentRemoved
        {
            add { this._components.ComponentRemoved += value; }
            remove { this._components.ComponentRemoved -= value; }
        }

        public override void SendEvent(Event e)
        {
            if (BlockEvents)
            {
                return;
            }

            var availableToChildren = true;
            if (EventFilters.Count > 0)
            {
                for (int count = EventFilters.Count, i = 0; i < count; i++)
                {
                    if (EventFilters[i].FilterEvent(this, e))
                    {
                        availableToChildren = false;
                        break;
                    }
                }
            }

            if (availableToChildren)
            {
                ProceedToChildren(e);
                // The container's own handling runs after the children, and runs even when a child
                // has accepted the event.
                base.SendEvent(e);
            }
        }

        protected virtual void ProceedToChildren(Event e)
        {
            var visibleComponents = SortedChildren.VisibleComponents;
            var comps = visibleComponents.Collection;
            // Walks backwards, the reverse of the Draw order, and stops at the first child that
            // marks the event accepted; with visible children A, B, C, C gets it first and, if C
            // accepts, A and B never see it.
            for (var i = visibleComponents.Count; i-- > 0;)
            {
                comps[i].SendEvent(e);
                if (e.IsAccepted)
                {
                    break;
                }
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            var comps = _components.All;
            for (var i = 0; i < comps.Count; i++)
            {
                comps[i].Initialize();
            }
        }

        protected override void OnDeinitialize()
        {
            var comps = _components.All;
            for (var i = 0; i < comps.Count; i++)
            {
                comps[i].Deinitialize();
            }
            base.OnDeinitialize();
        }

        public override void RestartStateMachine()
        {
            var comps = _components.All;
            for (var i = 0; i < comps.Count; i++)
            {
                comps[i].RestartStateMachine();
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            // The base update runs first, and the children then receive this node's own
            // TransformModel, read after that update, rather than the transformModel argument
            // passed in.
            base.Update(time, transformModel, customModels);
            var visibleComponents = SortedChildren.ActiveComponents;
            var comps = visibleComponents.Collection;
            for (var i = 0; i < visibleComponents.Count; i++)
            {
                comps[i].Update(time, TransformModel, customModels);
            }
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            var visibleComponents = SortedChildren.VisibleComponents;
            var comps = visibleComponents.Collection;
            for (var i = 0; i < visibleComponents.Count; i++)
            {
                comps[i].Draw(time, renderSupport);
            }
        }

        public override IReadOnlyList<AbstractNode> Children
        {
            get { return _components.All; }
        }

        public void AddChild(AbstractNode child)
        {
            _components.Add(child);
        }

        public void RemoveChild(AbstractNode child, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.Remove(child, mode);
        }

        public void RemoveAllChildren(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.RemoveAll(mode);
        }

        protected virtual void OnChildAdded(AbstractNode node)
        {
            // Children added before the container is initialized are initialized later by
            // OnInitialize; those added afterwards are initialized here at once.
            node.Parent = this;
            if (IsInitialized)
            {
                node.Initialize();
            }
        }

        protected virtual void OnChildRemoved(AbstractNode node, ComponentRemoveMode mode)
        {
            node.Parent = null;
            // Deinitialize mode deinitializes the child only while this container is initialized;
            // Dispose mode disposes it regardless, and any other mode only detaches it.
            if (IsInitialized && mode == ComponentRemoveMode.Deinitialize)
            {
                node.Deinitialize();
            }
            if (mode == ComponentRemoveMode.Dispose)
            {
                node.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var comps = _components.All;
                for (var i = 0; i < comps.Count; i++)
                {
                    comps[i].Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
