/*
 * Models a node in a 2D scene tree that carries its own transform and colour correction, holds
 * child nodes, routes input events, and pushes optional render states while its subtree is drawn.
 * Each frame, Update passes the parent's transform, colour and custom models down to the active
 * children, so world values are always derived from the chain of parents. Events go to the topmost
 * visible child first and reach the node itself only if no child accepted them. Draw pushes the
 * node's render states when any flag is set, draws the children with negative DrawOrder, then
 * DrawSelf, then the rest, and then pops the states. Adding a child sets its Parent and
 * initializes it if this node is already initialized; removing a child reverses this according to
 * the remove mode.
 */
namespace Evtero.Scene.V2
{
    using System;
    using System.Collections.Generic;
    using Evtero.Actions.Interval;
    using Evtero.Components;
    using Evtero.Dev;
    using Evtero.Events;
    using Evtero.Fsm;
    using Evtero.Graphics;
    using Evtero.Graphics.Batching;
    using Evtero.Graphics.Primitives;
    using Evtero.Graphics.States;
    using Evtero.Models;

    public class SceneObject : GameComponent, IEventListener
    {
        /// <summary>
        /// Shared, all-null array with one slot per registered model type, used as the custom
        /// models of every root. Because it is static, it is created before the two maps below.
        /// </summary>
        public static readonly AbstractModel[] EmptyModelCollection = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        /// <summary>
        /// Built once by the static initializer; RegisterProperties adds this class's entries first
        /// and then the base class's.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        readonly ComponentCollection<SceneObject> _components;
        /// <summary>
        /// Holds the custom models from the last Update; Draw writes the colour correction model
        /// into it before binding an effect.
        /// </summary>
        protected AbstractModel[] ProcessedCustomModels = EmptyModelCollection;

        /// <summary>
        /// Stays null until FramePulse is first read; Update only schedules it once it exists.
        /// </summary>
        protected IManualFramePulse Pulser;

        /// <summary>
        /// Wraps _components to expose the visible and active children that event routing, update
        /// and drawing iterate.
        /// </summary>
        public readonly GameComponentCollection<SceneObject> SortedChildren;

        public readonly List<IEventFilter> EventFilters;

        public readonly TransformModel TransformModel;
        public readonly ColorCorrectionModel ColorCorrectionModel;

        Dictionary<string, AbstractIntervalAction> _actionDictionary;

        BaseState _stateMachine;

        ProjectionState _projectionState;
        BlendState _blendState;
        SamplerState _samplerState;
        RasterizerContext _rasterContext;
        StencilState _stencilState;
        Effect _effect;

        SceneObject _parent;


        /// <summary>
        /// One bit per render state that is set; Draw pushes states only when at least one bit is
        /// set.
        /// </summary>
        protected States StatesFlags;

        public bool IsTouchable;
        public Rectangle TouchableArea;
        /// <summary>
        /// BoundingRect is a field so the Size setter can change its Width and Height in place.
        /// </summary>
        public Rectangle BoundingRect;

        /// <summary>
        /// Forwards subscriptions straight to the child collection, so handlers run next to
        /// OnChildAdded, which was subscribed in the constructor.
        /// </summary>
        public event Action<SceneObject> ComponentAdded
        {
            add { _components.ComponentAdded += value; }
            remove { _components.ComponentAdded -= value; }
        }

        public event Action<SceneObject, ComponentRemoveMode> ComponentRemoved
        {
            add { _components.ComponentRemoved += value; }
            remove { _components.ComponentRemoved -= value; }
        }

        public event Action<Effect> EffectChanged;
        public event Action<SceneObject, AbstractTouchEvent> TouchEvent;

        /// <summary>
        /// Effect shares the ProjectionState bit, so a set effect or a set projection each keeps
        /// that bit on.
        /// </summary>
        [Flags]
        protected enum States
        {
            BlendState = 0x1 << 0,
            SamplerState = 0x1 << 1,
            RasterContext = 0x1 << 2,
            StencilState = 0x1 << 3,
            ProjectionState = 0x1 << 4,
            Effect = ProjectionState
        }

        #region Constructors

        /// <summary>
        /// The child handlers are hooked up before any child can be added, so every child gets its
        /// Parent set through OnChildAdded.
        /// </summary>
        public SceneObject(Game game)
            : base(game)
        {
            _components = new ComponentCollection<SceneObject>();
            SortedChildren = new GameComponentCollection<SceneObject>(_components);

            _components.ComponentAdded += OnChildAdded;
            _components.ComponentRemoved += OnChildRemoved;

            TransformModel = new TransformModel();
            ColorCorrectionModel = new ColorCorrectionModel();

            EventFilters = new List<IEventFilter>();

            StatesFlags = 0x00;
        }

        #endregion

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        /// <summary>
        /// Hides the base method with new and ends by delegating to it, so the map holds this
        /// class's names plus the base ones. Getters read the lowercase members of the models,
        /// while setters go through the capitalized ones.
        /// </summary>
        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SceneObject , float>("Brightness", (o, v) => o.ColorCorrectionModel.Brightness = v, o => o.ColorCorrectionModel.brightness, ColorCorrectionModel.Identity.Brightness);
            map.Register<SceneObject , ColorF>("ColorOffset", (o, v) => o.ColorCorrectionModel.ColorOffset = v, o => o.ColorCorrectionModel.colorOffset);
            map.Register<SceneObject , float>("Contrast", (o, v) => o.ColorCorrectionModel.Contrast = v, o => o.ColorCorrectionModel.contrast, ColorCorrectionModel.Identity.Contrast);
            map.Register<SceneObject , float>("Saturation", (o, v) => o.ColorCorrectionModel.Saturation = v, o => o.ColorCorrectionModel.saturation, ColorCorrectionModel.Identity.Saturation);
            map.Register<SceneObject , float>("Hue", (o, v) => o.ColorCorrectionModel.Hue = v, o => o.ColorCorrectionModel.hue, ColorCorrectionModel.Identity.Hue);

            map.Register<SceneObject , float>("Angle", (o, v) => o.TransformModel.Angle = v, o => o.TransformModel.Angle, 0f);
            map.Register<SceneObject , Color>("Color", (o, v) => o.TransformModel.Color = v, o => o.TransformModel.color, Color.White);
            map.Register<SceneObject , Vector2D>("Origin", (o, v) => o.TransformModel.Origin = v, o => o.TransformModel.origin);
            map.Register<SceneObject , Vector2D>("Position", (o, v) => o.TransformModel.Position = v, o => o.TransformModel.position);
            map.Register<SceneObject , Vector2D>("Scale", (o, v) => o.TransformModel.Scale = v, o => o.TransformModel.scale, Vector2D.One);
            map.Register<SceneObject , Vector2D>("Skew", (o, v) => o.TransformModel.Skew = v, o => o.TransformModel.skew);

            map.Register<SceneObject , Rectangle>("Bounds", (o, v) => o.BoundingRect = v, o => o.BoundingRect);
            map.Register<SceneObject , Size>("Size", (o, v) => o.Size = v, o => o.Size);

            map.Register<SceneObject , Rectangle>("TouchArea", (o, v) => o.TouchableArea = v, o => o.TouchableArea);

            map.Register<SceneObject , bool>("Touchable", (o, v) => o.IsTouchable = v, o => o.IsTouchable);

            return GameComponent.RegisterProperties(map);
        }

        /// <summary>
        /// SendSMEvent and SendSMEventAsync read _stateMachine when they are invoked, so they need
        /// StateMachine to be set. The async variants hand SendEvent and the event to
        /// ContextMarshaller together with the node's Game.
        /// </summary>
        protected static new MethodMap RegisterMethods(MethodMap map)
        {
            map.Register<SceneObject , string>("SendEvent", (node, p) => node.SendEvent(new ParamEvent<string>(p)));
            map.Register<SceneObject , string>("SendEventAsync", (node, p) => ContextMarshaller.MarshalAsync(node.Game, node.SendEvent, new ParamEvent<string>(p)));
            map.Register<SceneObject , string>("SendSMEvent", (node, p) => node._stateMachine.SendEvent(new ParamEvent<string>(p)));
            map.Register<SceneObject , string>("SendSMEventAsync", (node, p) => ContextMarshaller.MarshalAsync(node.Game, node._stateMachine.SendEvent, new ParamEvent<string>(p)));

            return GameComponent.RegisterMethods(map);
        }

        /// <summary>
        /// Only Width and Height of BoundingRect are used; its X and Y are neither read nor changed
        /// here.
        /// </summary>
        public Size Size
        {
            get { return new Size(BoundingRect.Width, BoundingRect.Height); }

            set
            {
                BoundingRect.Width  = value.Width;
                BoundingRect.Height = value.Height;
            }
        }

        /// <summary>
        /// Reading this creates and keeps a ManualFramePulse. From then on, every Update adds it to
        /// Game.PulserPass, and OnDeinitialize removes it.
        /// </summary>
        public IFramePulse FramePulse
        {
            get { return Pulser ?? (Pulser = new ManualFramePulse()); }
        }

        #region Utils

        /// <summary>
        /// Takes the point into local space: it subtracts the cached world position, applies the
        /// inverse world transform, adds the origin, and truncates to int before testing localRect.
        /// For example, with world position (100,50), a uniform scale of 2, origin (0,0) and point
        /// (120,70), d is (20,20), then (10,10), which lies inside a 32x32 rect at (0,0). A zero
        /// determinant, as with a scale of 0, returns false.
        /// </summary>
        public bool IsInPoint(Point point, Rectangle localRect)
        {
            var contains = false;

            Matrix2D t = TransformModel.worldTransform;
            var det = t.Determinant();
            if (det != 0)
            {
                Vector2D d = new Vector2D(point);
                Vector2D worldPosition = TransformModel.worldPosition;
                Vector2D.Subtract(ref d, ref worldPosition, out d);

                Matrix2D.Invert(det, ref t, out t);
                Matrix2D.Multiply(ref t, ref d, out d);

                d = Vector2D.Add(TransformModel.origin, d);

                contains = localRect.Contains((int)d.X, (int)d.Y);
            }

            return contains;
        }

        /// <summary>
        /// Convert point from world-space to local-space
        /// </summary>
        public Vector2D TransformWorldToLocal(Vector2D worldPos)
        {
            // Uses the world parameters cached by the last Update, unlike CalculateWorldToLocal,
            // which recomputes them.
            TransformModel clone = TransformModel;

            return clone.InvertTransformVector(worldPos);
        }

        /// <summary>
        /// Convert point from local-space to world-space
        /// </summary>
        public Vector2D TransformLocalToWorld(Vector2D localPos)
        {
            // A position in this node's local space is converted with the parent's cached
            // transform. Without a parent, the position is returned unchanged.
            if (Parent != null)
            {
                return Parent.TransformModel.TransformVector(localPos);
            }

            return localPos;
        }

        public Vector2D CalculateWorldToLocal(Vector2D worldPos)
        {
            TransformModel t = CalculateTransformModel();

            return t.InvertTransformVector(worldPos);
        }

        public Vector2D CalculateLocalToWorld(Vector2D localPos)
        {
            TransformModel t = CalculateTransformModel();

            return t.TransformVector(localPos);
        }

        /// <summary>
        /// Applies this node's freshly computed world transform to model, treating model as if it
        /// were a child of this node.
        /// </summary>
        public TransformModel CalculateTransformModel(TransformModel model)
        {
            var t = CalculateTransformModel();
            model.CalculateWorldParams(t);
            return model;
        }

        /// <summary>
        /// Walks up through every parent recursively and builds a fresh TransformModel at each
        /// level, so the cached TransformModel is left untouched and the cost grows with depth.
        /// </summary>
        public virtual TransformModel CalculateTransformModel()
        {
            var t = new TransformModel(TransformModel);
            var pt = TransformModel.Identity;
            if (Parent != null)
            {
                pt = Parent.CalculateTransformModel();
            }

            t.CalculateWorldParams(pt);

            return t;
        }
        #endregion

        public bool BlockEvents { get; set; }

        /// <summary>
        /// Any filter that returns true drops the event. Otherwise the children get it first, and
        /// this node dispatches it only if no child accepted it. BlockEvents drops everything,
        /// including what would go to the children.
        /// </summary>
        public void SendEvent(Event e)
        {
            if (!BlockEvents)
            {
                var passed = true;
                if (EventFilters.Count > 0)
                {
                    int l = EventFilters.Count;
                    for (int i = 0; i < l; i++)
                    {
                        if (EventFilters[i].FilterEvent(this, e))
                        {
                            passed = false;
                            break;
                        }
                    }
                }

                if (passed)
                {
                    ProceedToChildren(e);
                    if (!e.IsAccepted)
                    {
                        DispatchEvent(e);
                    }
                }
            }
        }

        /// <summary>
        /// Bubbles the event up the parent chain: each ancestor dispatches it while it is still
        /// unaccepted, and the walk continues to the root even after an ancestor accepts it.
        /// </summary>
        public virtual void ProcessEvent(Event e)
        {
            if (!e.IsAccepted)
            {
                DispatchEvent(e);
            }

            if (Parent != null)
            {
                Parent.ProcessEvent(e);
            }
        }

        /// <summary>
        /// Walks the visible children from the last to the first and stops at the first one that
        /// accepts the event.
        /// </summary>
        protected virtual void ProceedToChildren(Event e)
        {
            Components<SceneObject> visible = SortedChildren.VisibleComponents;
            SceneObject[] nodes = visible.Collection;

            for (var i = visible.Count - 1; i >= 0; i--)
            {
                // First we get topmost
                SceneObject node = nodes[i];
                node.SendEvent(e);

                // If this node have intercepted event - break loop
                if (e.IsAccepted)
                {
                    break;
                }
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // OnActiveChanged and OnParentChanged also reset Dirty to this value.
            TransformModel.Dirty = 7;

            // Children are initialized after base.OnInitialize, and the state machine starts only
            // after all of them have been initialized.
            int l = _components.All.Count;
            for (int i = 0; i < l; i++)
            {
                _components.All[i].Initialize();
            }

            if (StateMachine != null)
            {
                StateMachine.Start();
            }
        }

        protected override void OnDeinitialize()
        {
            // Runs before the children are deinitialized, so this node's pulser is taken out of
            // the pass first; Pulser may be null if FramePulse was never read.
            Game.PulserPass.Remove(Pulser);

            int l = _components.All.Count;
            for (int i = 0; i < l; i++)
            {
                _components.All[i].Deinitialize();
            }

            base.OnDeinitialize();
        }

        protected override void OnActiveChanged()
        {
            TransformModel.Dirty = 7;
            TransformModel.WorldDirty = 0;
            base.OnActiveChanged();
        }

        protected virtual void OnParentChanged()
        {
            TransformModel.Dirty = 7;
            TransformModel.WorldDirty = 0;
        }

        /// <summary>
        /// Recurses into all children, not only the active ones. Children without a state machine
        /// still pass the restart on to their own children.
        /// </summary>
        public virtual void RestartStateMachine()
        {
            if (StateMachine != null)
            {
                StateMachine.Restart();
            }

            for (int i = 0; i < _components.All.Count; i++)
            {
                SceneObject comp = _components.All[i];
                comp.RestartStateMachine();
            }
        }

        /// <summary>
        /// The setter changes both flags, but the getter reports hidden only when BlockEvents and
        /// the base flag are both true.
        /// </summary>
        public override bool Hidden
        {
            get { return BlockEvents && base.Hidden; }

            set
            {
                BlockEvents = value;
                base.Hidden = value;
            }
        }

        /// <summary>
        /// Entry point for a root node: identity transform and colour models and the shared empty
        /// custom models stand in for a parent.
        /// </summary>
        public sealed override void Update(GameTime time)
        {
            Update(time, TransformModel.Identity, ColorCorrectionModel.Identity, EmptyModelCollection);
        }

        /// <summary>
        /// World transform and colour are derived from the parent's models before the children
        /// update, so each child sees its parent's values for the current frame. Only active
        /// children are updated, in collection order.
        /// </summary>
        public virtual void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
        {
            TransformModel.CalculateWorldParams(transformModel);

            ColorCorrectionModel.CalculateWorldParams(colorModel);

            if (Pulser != null)
            {
                Game.PulserPass.Add(Pulser);
            }

            // The returned array is what the children receive and what Draw later writes into.
            ProcessedCustomModels = ProcessCustomModels(customModels);

            Components<SceneObject> active = SortedChildren.ActiveComponents;
            SceneObject[] children = active.Collection;
            for (var i = 0; i < active.Count; i++)
            {
                children[i].Update(time, TransformModel, ColorCorrectionModel, ProcessedCustomModels);
            }
        }

        #region Model Manipulation

        /// <summary>
        /// Hook for subclasses to substitute or extend the models passed down; by default the
        /// parent's array passes through as is.
        /// </summary>
        protected virtual AbstractModel[] ProcessCustomModels(AbstractModel[] customModels)
        {
            return customModels;
        }
        #endregion

        #region Search
        /// <summary>
        /// Uses the depth-first FindById, not BfSearch.
        /// </summary>
        public SceneObject this[string id]
        {
            get { return FindById(id); }
        }

        /// <summary>
        /// Breadth first search
        /// </summary>
        public SceneObject BfSearch(string id)
        {
            SceneObject r = null;
            var q = new Queue<SceneObject>();
            q.Enqueue(this);

            while (q.Count > 0)
            {
                SceneObject v = q.Dequeue();
                if (v.Id == id)
                {
                    r = v;
                    break;
                }

                int l = v._components.All.Count;
                for (int i = 0; i < l; i++)
                {
                    q.Enqueue(v._components.All[i]);
                }
            }

            return r;
        }

        /// <summary>
        /// Breadth first search
        /// </summary>
        public T BfSearch<T>(string id) where T : class
        {
            // The type is checked only after the nearest match by id is found, so this returns
            // null if that match is not a T, even when a deeper node with the same id is.
            return BfSearch(id) as T;
        }

        /// <summary>
        /// Pre-order depth-first search that needs both the id and the type to match. A node whose
        /// id matches but whose type does not is skipped, and the search goes on into its children.
        /// </summary>
        public T FindById<T>(string id) where T : class
        {
            if (Id == id && this is T)
            {
                return this as T;
            }

            T r = null;
            int l = _components.All.Count;
            for (int i = 0; i < l; i++)
            {
                SceneObject comp = _components.All[i];

                r = comp.FindById<T>(id);
                if (r != null)
                {
                    break;
                }
            }

            return r;
        }

        public SceneObject FindById(string id)
        {
            return FindById<SceneObject>(id);
        }

        public List<T> FindAllById<T>(string id) where T : class
        {
            var r = new List<T>();
            FindAllById(id, r);

            return r;
        }

        /// <summary>
        /// Adds matches in pre-order, starting with this node itself.
        /// </summary>
        public void FindAllById<T>(string id, ICollection<T> collection) where T : class
        {
            if (Id == id && this is T)
            {
                collection.Add(this as T);
            }

            int l = _components.All.Count;
            for (int i = 0; i < l; i++)
            {
                SceneObject comp = _components.All[i];
                comp.FindAllById(id, collection);
            }
        }

        public List<T> FindByType<T>() where T : class
        {
            var r = new List<T>();
            FindByType(r);
            return r;
        }

        /// <summary>
        /// Includes this node itself if it is a T, then every descendant in pre-order.
        /// </summary>
        public void FindByType<T>(ICollection<T> collection) where T : class
        {
            if (this is T)
            {
                collection.Add(this as T);
            }

            int l = _components.All.Count;
            for (int i = 0; i < l; i++)
            {
                SceneObject comp = _components.All[i];
                comp.FindByType(collection);
            }
        }
        #endregion

        public SceneObject Root
        {
            get
            {
                SceneObject n = this;
                while (n.Parent != null)
                {
                    n = n.Parent;
                }
                return n;
            }
        }

        /// <summary>
        /// Checks if there is a parent.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        public void ConditionalDebugVerifyParent()
        {
            if (Parent != null)
            {
                throw new InvalidOperationException("SceneObject already has Parent");
            }
        }

        #region Childs

        public SceneObject Parent
        {
            get { return _parent; }

            // Assigning the parent always calls OnParentChanged, even if the value is the same.
            internal set
            {
                _parent = value;
                OnParentChanged();
            }
        }

        public IReadOnlyList<SceneObject> Children
        {
            get { return _components.All; }
        }

        public void AddChild(SceneObject child)
        {
            _components.Add(child);
        }

        /// <summary>
        /// The mode decides what OnChildRemoved does to the child after its Parent is cleared.
        /// </summary>
        public void RemoveChild(SceneObject child, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.Remove(child, mode);
        }

        public void RemoveAllChildren(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
        {
            _components.RemoveAll(mode);
        }

        protected virtual void OnChildAdded(SceneObject node)
        {
            node.Parent = this;

            if (IsInitialized)
            {
                node.Initialize();
            }
        }

        /// <summary>
        /// Deinitialize mode deinitializes the child only if this node is initialized, and Dispose
        /// mode disposes the child without deinitializing it first. Any other mode only detaches
        /// it.
        /// </summary>
        protected virtual void OnChildRemoved(SceneObject node, ComponentRemoveMode mode)
        {
            node.Parent = null;

            if (IsInitialized && mode == ComponentRemoveMode.Deinitialize)
            {
                node.Deinitialize();
            }

            if (mode == ComponentRemoveMode.Dispose)
            {
                node.Dispose();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Children are disposed but not removed from the collection, so their Parent still
            // points here.
            if (disposing)
            {
                int l = _components.All.Count;
                for (int i = 0; i < l; i++)
                {
                    _components.All[i].Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Write-only setter that picks the state by runtime type; the first matching type wins. A
        /// null value or an unrecognized type is ignored, and this setter never clears a flag;
        /// ProjectionState and Effect are not handled here.
        /// </summary>
        public object SpriteBatchStates
        {
            set
            {
                var blend = value as BlendState;
                if (blend != null)
                {
                    _blendState = blend;
                    StatesFlags |= States.BlendState;
                }
                else
                {
                    var sampler = value as SamplerState;
                    if (sampler != null)
                    {
                        _samplerState = sampler;
                        StatesFlags |= States.SamplerState;
                    }
                    else
                    {
                        var context = value as RasterizerContext;

                        if (context != null)
                        {
                            _rasterContext = context;
                            StatesFlags |= States.RasterContext;
                        }
                        else
                        {
                            var stencil = value as StencilState;

                            if (stencil != null)
                            {
                                _stencilState = stencil;
                                StatesFlags |= States.StencilState;
                            }
                        }
                    }
                }
            }
        }

        public ProjectionState ProjectionState
        {
            get { return _projectionState; }

            // The shared bit is cleared only when both the projection and the effect are null. For
            // example, setting ProjectionState to null while an Effect is set keeps the bit on.
            set
            {
                _projectionState = value;
                if (value != null)
                {
                    StatesFlags |= States.ProjectionState;
                }
                else if (_effect == null)
                {
                    StatesFlags &= ~States.ProjectionState;
                }
            }
        }

        public BlendState BlendState
        {
            get { return _blendState; }

            set
            {
                _blendState = value;
                if (value != null)
                {
                    StatesFlags |= States.BlendState;
                }
                else
                {
                    StatesFlags &= ~States.BlendState;
                }
            }
        }

        public SamplerState SamplerState
        {
            get { return _samplerState; }

            set
            {
                _samplerState = value;
                if (value != null)
                {
                    StatesFlags |= States.SamplerState;
                }
                else
                {
                    StatesFlags &= ~States.SamplerState;
                }
            }
        }

        public RasterizerContext RasterizerContext
        {
            get { return _rasterContext; }

            set
            {
                _rasterContext = value;
                if (value != null)
                {
                    StatesFlags |= States.RasterContext;
                }
                else
                {
                    StatesFlags &= ~States.RasterContext;
                }
            }
        }

        public StencilState StencilState
        {
            get { return _stencilState; }

            set
            {
                _stencilState = value;
                if (value != null)
                {
                    StatesFlags |= States.StencilState;
                }
                else
                {
                    StatesFlags &= ~States.StencilState;
                }
            }
        }

        public Effect Effect
        {
            get { return _effect; }

            set
            {
                // Assigning the same reference does nothing, and EffectChanged is raised only on a
                // real change.
                if (_effect != value)
                {
                    _effect = value;

                    if (value != null)
                    {
                        StatesFlags |= States.ProjectionState;
                    }
                    else if (_projectionState == null)
                    {
                        StatesFlags &= ~States.ProjectionState;
                    }

                    if (EffectChanged != null)
                    {
                        EffectChanged(_effect);
                    }
                }
            }
        }

        /// <summary>
        /// Lets callers check for actions without the Actions getter creating an empty dictionary.
        /// </summary>
        public bool HaveActions
        {
            get { return _actionDictionary != null; }
        }

        public Dictionary<string, AbstractIntervalAction> Actions
        {
            get { return _actionDictionary ?? (_actionDictionary = new Dictionary<string, AbstractIntervalAction>()); }
        }

        public BaseState StateMachine
        {
            get { return _stateMachine; }

            // Reading FramePulse here creates the pulser, so any node given a state machine takes
            // part in the pulser pass on every Update.
            set
            {
                _stateMachine = value;
                if (_stateMachine != null)
                {
                    _stateMachine.FramePulse = FramePulse;
                }
            }
        }

        public bool IsInPoint(Point point)
        {
            return IsInPoint(point, TouchableArea);
        }

        /// <summary>
        /// Only reacts when IsTouchable is set, the event is a touch event, and its location falls
        /// inside TouchableArea as tested by IsInPoint.
        /// </summary>
        public virtual void DispatchEvent(Event e)
        {
            if (IsTouchable)
            {
                var touchEvent = e as AbstractTouchEvent;
                if (touchEvent != null && IsInPoint(touchEvent.Touch.Location))
                {
                    OnTouch(touchEvent);
                }
            }
        }

        protected virtual void OnTouch(AbstractTouchEvent e)
        {
            // Only these two event types are accepted, which stops further routing. Other touch
            // events are still raised to handlers but keep travelling.
            if (e is TouchEvent || e is UpEvent)
            {
                e.Accept();
            }

            DoTouchEvent(e);
        }

        protected void DoTouchEvent(AbstractTouchEvent ev)
        {
            if (TouchEvent != null)
            {
                TouchEvent(this, ev);
            }
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            // With no flags set, no states are pushed and the subtree draws with whatever states
            // are already current.
            if (StatesFlags != 0)
            {
                if (_effect != null)
                {
                    // By default ProcessedCustomModels is the array passed down from the parent,
                    // so this slot is written in the array shared with the parent and siblings.
                    ProcessedCustomModels[ColorCorrectionModel.IntType] = ColorCorrectionModel;
                    ModelEffectBinder.DefaultModelEffectBinder.ApplyModelsToEffect(ProcessedCustomModels, _effect);
                }

                renderSupport.BatchStateManager.PushStates(_blendState, _samplerState, _rasterContext, _stencilState, _projectionState, _effect);

                // Everything drawn between the push and the pop, the children included, uses this
                // node's states.
                DrawInOrder(time, renderSupport);

                renderSupport.BatchStateManager.PopStates();
            }
            else
            {
                DrawInOrder(time, renderSupport);
            }
        }

        /// <summary>
        /// The first loop stops at the first child whose DrawOrder is not negative, draws the
        /// children before it ahead of DrawSelf and the rest after it. This split follows the sign
        /// of DrawOrder only if the visible list is ordered by DrawOrder.
        /// </summary>
        protected virtual void DrawInOrder(GameTime time, RenderSupport renderSupport)
        {
            Components<SceneObject> comp = SortedChildren.VisibleComponents;

            if (comp.Count > 0)
            {
                SceneObject[] all = comp.Collection;

                // First of all we draw all front-of-the scene objects
                int i;
                for (i = 0; i < comp.Count; i++)
                {
                    SceneObject c = all[i];
                    if (c.DrawOrder >= 0)
                    {
                        break;
                    }

                    c.Draw(time, renderSupport);
                }

                // And after this we draw in a scene graph order
                DrawSelf(time, renderSupport);

                for (; i < comp.Count; i++)
                {
                    all[i].Draw(time, renderSupport);
                }
            }
            else
            {
                DrawSelf(time, renderSupport);
            }
        }

        /// <summary>
        /// Empty hook for subclasses that render their own content between the children with
        /// negative DrawOrder and the others.
        /// </summary>
        protected virtual void DrawSelf(GameTime time, RenderSupport renderSupport)
        {
        }

        [System.Diagnostics.Conditional("DEBUG")]
        void DebugDraw(QuadBatch quadBatch, object obj)
        {
            if (DebugOptions.TargetObject != null)
            {
                if (obj == DebugOptions.TargetObject)
                {
                }
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void DebugDrawTouchArea(QuadBatch quadBatch)
        {
            if (!TouchableArea.IsEmpty && DebugOptions.DrawTouchArea)
            {
                Texture2D texture = RenderSupport.TextureManager.GetResource(new TextureDescription
                {
                    Color = new Color(0xFF, 0x9B, 0x9B, 0x9B),
                    Size = new Size(1, 1),
                    Premultiplied = true
                });

                // The rectangle starts at the world position, and the TouchableArea offset is
                // moved through the world transform before it is added.
                var dst = new RectangleF(TransformModel.worldPosition.X, TransformModel.worldPosition.Y, TouchableArea.Width, TouchableArea.Height);

                var t = new Vector2D(TouchableArea.X, TouchableArea.Y);
                Matrix2D.Multiply(ref TransformModel.worldTransform, ref t, out t);
                dst.X += t.X;
                dst.Y += t.Y;

                quadBatch.BeginBatch(texture, 1);
                quadBatch.AddTexture(texture, dst, Rectangle.Empty, TransformModel.origin, TransformModel.worldTransform, Color.White);
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void DebugDrawBounds(QuadBatch quadBatch)
        {
            if (!BoundingRect.IsEmpty && DebugOptions.DrawBounds)
            {
                Texture2D texture = RenderSupport.TextureManager.GetResource(new TextureDescription
                {
                    Color = new Color(0xFF, 0xFF, 0x00, 0x21),
                    Size = new Size(1, 1),
                    Premultiplied = true
                });

                // The closed loop repeats its first corner as the fifth point so the outline ends
                // where it began.
                var p = new Polyline(3f, true, new[]
                {
                    new PolylineDataItem(new Vector2D(BoundingRect.X, BoundingRect.Y)),
                    new PolylineDataItem(new Vector2D(BoundingRect.X, BoundingRect.Y + BoundingRect.Height)),
                    new PolylineDataItem(new Vector2D(BoundingRect.X + BoundingRect.Width, BoundingRect.Y + BoundingRect.Height)),
                    new PolylineDataItem(new Vector2D(BoundingRect.X + BoundingRect.Width, BoundingRect.Y)),
                    new PolylineDataItem(new Vector2D(BoundingRect.X, BoundingRect.Y))
                });

                // Shifting by 2 counts four vertices per quad; for example, 20 vertices give 5
                // quads.
                quadBatch.BeginBatch(texture, p.Vertices.Length >> 2);
                quadBatch.AddQuads(p.Vertices, p.Vertices.Length >> 2, TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, Color.White);
            }
        }
    }
}
