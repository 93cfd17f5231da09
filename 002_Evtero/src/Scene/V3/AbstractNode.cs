/*
 * A scene-tree node that keeps a local transform and a bounding rect, and publishes them to the
 * string-keyed property map so scene data can set them by name. It searches its subtree by id or
 * type, maps points between spaces and passes events up or down the tree. Each frame Update
 * recomputes the world transform from the parent's transform, or from ParentTransformModel when
 * that is set. A parent change, initialization and activation change all reset the transform's
 * dirty markers, so the next update works the world values out again. The base node has no
 * children; Children supplies them.
 */
namespace Evtero.Scene.V3
{
    using System.Collections.Generic;

    using Evtero.Components;
    using Evtero.Events;
    using Evtero.Graphics;
    using Evtero.Models;

    /// <summary>
    /// Base of every V3 node: a game component with a transform, a bounding rect and a parent.
    /// Update takes the parent's transform and the custom models handed down the tree; Draw draws
    /// the node itself. Events go down through SendEvent and up through ProcessEvent.
    /// </summary>
    public class AbstractNode : GameComponent, IEventListener
    {
        /// <summary>
        /// Its length is the registered model count, so indexing by any model slot stays in range
        /// while every slot is null.
        /// </summary>
        public static readonly AbstractModel[] EmptyModelCollection = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        /// <summary>
        /// Each Register call adds this class's entries first and then the base class's, so one map
        /// holds the whole chain.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        /// <summary>
        /// One shared empty array backs the default Children, so leaf nodes allocate nothing.
        /// </summary>
        static readonly AbstractNode[] NoChildren = new AbstractNode[0];

        AbstractNode _parent;

        public readonly TransformModel TransformModel;

        /// <summary>
        /// The transform this node follows instead of its parent's, when the scene gives one.
        /// </summary>
        public TransformModel ParentTransformModel;
        public Rectangle BoundingRect;

        public AbstractNode(Game game)
            : base(game)
        {
            TransformModel = new TransformModel();
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<AbstractNode, float>("Angle", (o, v) => o.TransformModel.Angle = v, o => o.TransformModel.Angle, 0f);
            // The getters read the lowercase fields directly, while the setters go through the
            // properties; Origin, Position, Scale and Skew follow the same split.
            map.Register<AbstractNode, Color>("Color", (o, v) => o.TransformModel.Color = v, o => o.TransformModel.color, Color.White);
            map.Register<AbstractNode, Vector2D>("Origin", (o, v) => o.TransformModel.Origin = v, o => o.TransformModel.origin);
            map.Register<AbstractNode, Vector2D>("Position", (o, v) => o.TransformModel.Position = v, o => o.TransformModel.position);
            map.Register<AbstractNode, Vector2D>("Scale", (o, v) => o.TransformModel.Scale = v, o => o.TransformModel.scale, Vector2D.One);
            map.Register<AbstractNode, Vector2D>("Skew", (o, v) => o.TransformModel.Skew = v, o => o.TransformModel.skew);
            map.Register<AbstractNode, Rectangle>("Bounds", (o, v) => o.BoundingRect = v, o => o.BoundingRect);
            // Size changes only the rect's width and height and keeps its position.
            map.Register<AbstractNode, Size>("Size", (o, v) => o.Size = v, o => o.Size);
            return GameComponent.RegisterProperties(map);
        }

        protected static new MethodMap RegisterMethods(MethodMap map)
        {
            // The string argument is wrapped in a ParamEvent and sent down from this node.
            map.Register<AbstractNode, string>("SendEvent", (node, p) => node.SendEvent(new ParamEvent<string>(p)));
            return GameComponent.RegisterMethods(map);
        }

        public Size Size
        {
            get { return new Size(BoundingRect.Width, BoundingRect.Height); }
            set
            {
                // For example, with BoundingRect at (10, 20) and size 30x40, setting 5x6 gives a
                // rect at (10, 20) with size 5x6.
                BoundingRect.Width = value.Width;
                BoundingRect.Height = value.Height;
            }
        }

        #region Tree

        public AbstractNode Parent
        {
            get { return _parent; }
            internal set
            {
                _parent = value;
                // This runs after the field is assigned, so an override sees the new parent.
                OnParentChanged();
            }
        }

        public virtual IReadOnlyList<AbstractNode> Children
        {
            get { return NoChildren; }
        }

        public AbstractNode Root
        {
            get
            {
                // A node with no parent is its own root.
                var n = this;
                while (n._parent != null) n = n._parent;
                return n;
            }
        }

        /// <summary>
        /// Whether the node is initialized and its whole parent chain is too.
        /// </summary>
        public bool InGame()
        {
            for (var n = this; n != null; n = n._parent)
            {
                // The walk stops at the first uninitialized node on the way up.
                if (!n.IsInitialized) return false;
            }
            return true;
        }

        protected virtual void OnParentChanged()
        {
            // The transform is marked dirty so its world values are recomputed against the new
            // parent on the next update.
            TransformModel.Dirty = 7;
            TransformModel.WorldDirty = 0;
        }

        public AbstractNode this[string id]
        {
            get { return FindById(id); }
        }

        /// <summary>
        /// Depth-first search in which the node itself is checked first.
        /// </summary>
        public T FindById<T>(string id) where T : class
        {
            // A node whose id matches but whose type does not is skipped, and the search still
            // goes into its children; null means nothing matched.
            if (Id == id && this is T) return this as T;
            var children = Children;
            for (int i = 0; i < children.Count; i++)
            {
                var r = children[i].FindById<T>(id);
                if (r != null) return r;
            }
            return null;
        }

        public AbstractNode FindById(string id)
        {
            return FindById<AbstractNode>(id);
        }

        public List<T> FindAllById<T>(string id) where T : class
        {
            var r = new List<T>();
            FindAllById(id, r);
            return r;
        }

        public void FindAllById<T>(string id, ICollection<T> collection) where T : class
        {
            // Matches are added in preorder: a node comes before its descendants.
            if (Id == id && this is T) collection.Add(this as T);
            var children = Children;
            for (int i = 0; i < children.Count; i++) children[i].FindAllById(id, collection);
        }

        public List<T> FindByType<T>() where T : class
        {
            var r = new List<T>();
            FindByType(r);
            return r;
        }

        public void FindByType<T>(ICollection<T> collection) where T : class
        {
            if (this is T) collection.Add(this as T);
            var children = Children;
            for (int i = 0; i < children.Count; i++) children[i].FindByType(collection);
        }

        #endregion

        #region Transform

        public bool IsInPoint(Point point, Rectangle localRect)
        {
            var contains = false;
            Matrix2D t = TransformModel.worldTransform;
            var det = t.Determinant();
            // A singular world transform, such as one with zero scale, cannot be inverted, so the
            // point counts as outside.
            if (det != 0)
            {
                Vector2D d = new Vector2D(point);
                Vector2D worldPosition = TransformModel.worldPosition;
                // For example, with an identity world transform, world position (100, 50) and a
                // zero origin, point (110, 60) becomes (10, 10), which lies inside a local rect of
                // (0, 0, 20, 20).
                Vector2D.Subtract(ref d, ref worldPosition, out d);
                Matrix2D.Invert(det, ref t, out t);
                Matrix2D.Multiply(ref t, ref d, out d);
                d = Vector2D.Add(TransformModel.origin, d);
                // The local coordinates are truncated to int before the rect test.
                contains = localRect.Contains((int)d.X, (int)d.Y);
            }
            return contains;
        }

        /// <summary>
        /// Converts a point from world space to this node's local space.
        /// </summary>
        public Vector2D TransformWorldToLocal(Vector2D worldPos)
        {
            // This uses the transform cached by the last Update, so it lags behind changes made
            // since then.
            return TransformModel.InvertTransformVector(worldPos);
        }

        /// <summary>
        /// Converts a point from this node's parent space to world space.
        /// </summary>
        public Vector2D TransformLocalToWorld(Vector2D localPos)
        {
            // This uses the parent's cached transform; with no parent the point is returned
            // unchanged.
            return Parent != null ? Parent.TransformModel.TransformVector(localPos) : localPos;
        }

        public Vector2D CalculateWorldToLocal(Vector2D worldPos)
        {
            return CalculateTransformModel().InvertTransformVector(worldPos);
        }

        public Vector2D CalculateLocalToWorld(Vector2D localPos)
        {
            return CalculateTransformModel().TransformVector(localPos);
        }

        /// <summary>
        /// The world transform worked out now from the parent chain, without waiting for Update.
        /// </summary>
        public virtual TransformModel CalculateTransformModel()
        {
            // It works on a copy, so the cached TransformModel is left alone; each ancestor up to
            // the root adds its own recursive copy.
            var t = new TransformModel(TransformModel);
            var pt = Parent != null ? Parent.CalculateTransformModel() : TransformModel.Identity;
            t.CalculateWorldParams(pt);
            return t;
        }

        #endregion

        #region Events

        public bool BlockEvents { get; set; }

        /// <summary>
        /// An event sent down the tree; a node that does not block it handles it unless it is
        /// already accepted.
        /// </summary>
        public virtual void SendEvent(Event e)
        {
            // A node that blocks events, or an already accepted event, stops the dispatch here.
            if (!BlockEvents && !e.IsAccepted)
            {
                DispatchEvent(e);
            }
        }

        /// <summary>
        /// An event sent up the tree from this node to the root.
        /// </summary>
        public virtual void ProcessEvent(Event e)
        {
            // The event keeps climbing to the root even after it is accepted; only the dispatch is
            // skipped.
            if (!e.IsAccepted) DispatchEvent(e);
            if (Parent != null) Parent.ProcessEvent(e);
        }

        public virtual void DispatchEvent(Event e)
        {
        }

        #endregion

        public virtual void RestartStateMachine()
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // This runs after the base initialization and marks the transform dirty.
            TransformModel.Dirty = 7;
        }

        protected override void OnActiveChanged()
        {
            // The transform's dirty markers are reset before the base class reacts to the change.
            TransformModel.Dirty = 7;
            TransformModel.WorldDirty = 0;
            base.OnActiveChanged();
        }

        public sealed override void Update(GameTime time)
        {
            // Called outside a tree, the node is updated as a root under the identity transform
            // with no custom models.
            Update(time, TransformModel.Identity, EmptyModelCollection);
        }

        public virtual void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            // A set ParentTransformModel overrides the transform passed in by the parent.
            TransformModel.CalculateWorldParams(ParentTransformModel ?? transformModel);
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
        }
    }
}
