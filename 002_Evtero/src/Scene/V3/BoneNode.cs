/*
 * A scene node that owns child nodes and keeps their lifecycle in step with its own. Adding a
 * child sets its Parent and initializes it if this node is already initialized. Removing one
 * clears Parent and, depending on the mode, deinitializes or disposes it. SortedChildren wraps the
 * same collection and supplies the active children that Update walks.
 */
using System.Collections.Generic;
using Evtero.Components;
using Evtero.Models;

namespace Evtero.Scene.V3
{
    public class BoneNode : AbstractNode
    {
        private readonly ComponentCollection<AbstractNode> _components;

        public readonly GameComponentCollection<AbstractNode> SortedChildren;

        public BoneNode(Game game, int capacity = 0)
            : base(game)
        {
            _components = new ComponentCollection<AbstractNode>(capacity);
            SortedChildren = new GameComponentCollection<AbstractNode>(_components);

            _components.ComponentAdded += OnChildAdded;
            _components.ComponentRemoved += OnChildRemoved;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Children initialize only after this node's own initialization, and they deinitialize
            // before it in OnDeinitialize.
            var childs = _components.All;

            for (int i = 0; i < childs.Count; i++)
                childs[i].Initialize();
        }

        protected override void OnDeinitialize()
        {
            var childs = _components.All;

            for (int i = 0; i < childs.Count; i++)
                childs[i].Deinitialize();

            base.OnDeinitialize();
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            base.Update(time, transformModel, customModels);

            // Only active components are updated. Count bounds the loop rather than the backing
            // collection's length. Children receive this node's TransformModel after base.Update,
            // not the transformModel parameter.
            var childs = SortedChildren.ActiveComponents;
            var childsCollection = childs.Collection;

            for (int i = 0; i < childs.Count; i++)
                childsCollection[i].Update(time, TransformModel, customModels);
        }

        public override IReadOnlyList<AbstractNode> Children
        {
            get
            {
                return _components.All;
            }
        }

        public void AddChild(AbstractNode child)
        {
            _components.Add(child);
        }

        public void RemoveChild(AbstractNode child, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.Remove(child, mode);
        }

        public void RemoveAllChilds(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.RemoveAll(mode);
        }

        protected void OnChildAdded(AbstractNode node)
        {
            node.Parent = this;

            if (IsInitialized)
                node.Initialize();
        }

        protected void OnChildRemoved(AbstractNode node, ComponentRemoveMode mode)
        {
            node.Parent = null;

            // A removed child is deinitialized only when this node is initialized and the mode
            // asks for it. Dispose mode disposes the child without going through that deinitialize
            // branch.
            if (IsInitialized && mode == ComponentRemoveMode.Deinitialize)
                node.Deinitialize();

            if (mode == ComponentRemoveMode.Dispose)
                node.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // On disposal every child is disposed, whether or not it is active.
                var childs = _components.All;

                for (int i = 0; i < childs.Count; i++)
                    childs[i].Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
