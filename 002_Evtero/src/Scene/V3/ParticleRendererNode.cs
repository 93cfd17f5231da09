/*
 * Scene node that drives an EmotionParticleSystem and exposes its emitter settings through the
 * scene's property and method maps. Emitter parameters are registered by name and routed to
 * whichever Emitter the node currently holds; the RootLayer setter swaps that Emitter for the
 * layer's own. Initialization begins the system, deinitialization clears it, and Reset begins it
 * again. Each update takes an optional reference transform from the custom models array and steps
 * the system with the node's world position relative to it. Draw renders with that same reference
 * position.
 */
using System;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Particles.Emotion;

namespace Evtero.Scene.V3
{
    public class ParticleRendererNode : AbstractNode
    {

        /// <summary>
        /// Built once per type by chaining: each RegisterProperties adds its own entries and then
        /// calls its parent's, so this map holds the emitter parameters plus AbstractNode's.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        /// <summary>
        /// Exposes Reset by name alongside AbstractNode's methods.
        /// </summary>
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        /// <summary>
        /// Starts as a standalone Emitter and is replaced by the layer's emitter whenever RootLayer
        /// is assigned. Every registered property reads and writes this field at call time.
        /// </summary>
        protected Emitter Emitter;

        private readonly EmotionParticleSystem _particleSystem;
        /// <summary>
        /// World position of the reference transform from the last update that supplied one; it
        /// stays Zero until then.
        /// </summary>
        private Vector2D _referencePosition = Vector2D.Zero;

        public ParticleRendererNode(Game game)
            : base(game)
        {
            Emitter = new Emitter();
            _particleSystem = new EmotionParticleSystem(game.Random);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        protected static MethodMap RegisterMethods(MethodMap map)
        {
            map.Register<ParticleRendererNode>("Reset", (o) => o.Reset());
            return AbstractNode.RegisterMethods(map);
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Each getter and setter reads o.Emitter when it is called, not when it is registered,
            // so values go to the current emitter. Only Duration passes an extra -1f argument to
            // Register.
            map.Register<ParticleRendererNode, float>("Duration", (o, v) => o.Emitter.Duration = v, (o) => o.Emitter.Duration, -1f);
            map.Register<ParticleRendererNode, int>("InitialCount", (o, v) => o.Emitter.InitialParticleCount = v, (o) => o.Emitter.InitialParticleCount);
            map.Register<ParticleRendererNode, int>("ParticleLimit", (o, v) => o.Emitter.ParticleLimit = v, (o) => o.Emitter.ParticleLimit);
            map.Register<ParticleRendererNode, float>("EmissionRate", (o, v) => o.Emitter.EmissionRate = v, (o) => o.Emitter.EmissionRate);
            map.Register<ParticleRendererNode, Vector2D>("EmitPos", (o, v) => o.Emitter.EmitterPosition = v, (o) => o.Emitter.EmitterPosition);
            map.Register<ParticleRendererNode, Vector2D>("PosVariance", (o, v) => o.Emitter.PositionVariance = v, (o) => o.Emitter.PositionVariance);
            map.Register<ParticleRendererNode, Vector2D>("DirectionOrigin", (o, v) => o.Emitter.DirectionOrigin = v, (o) => o.Emitter.DirectionOrigin);
            map.Register<ParticleRendererNode, float>("EmitAngle", (o, v) => o.Emitter.Angle = v, (o) => o.Emitter.Angle);
            map.Register<ParticleRendererNode, float>("AngleVariance", (o, v) => o.Emitter.AngleVariance = v, (o) => o.Emitter.AngleVariance);
            map.Register<ParticleRendererNode, float>("LifeTime", (o, v) => o.Emitter.LifeTime = v, (o) => o.Emitter.LifeTime);
            map.Register<ParticleRendererNode, float>("LifeTimeVariance", (o, v) => o.Emitter.LifeTimeVariance = v, (o) => o.Emitter.LifeTimeVariance);
            map.Register<ParticleRendererNode, Vector2D>("Gravity", (o, v) => o.Emitter.Gravity = v, (o) => o.Emitter.Gravity);
            map.Register<ParticleRendererNode, float>("Viscosity", (o, v) => o.Emitter.Viscosity = v, (o) => o.Emitter.Viscosity);
            map.Register<ParticleRendererNode, Vector2D>("MagneticPoint", (o, v) => o.Emitter.MagneticPoint = v, (o) => o.Emitter.MagneticPoint);
            map.Register<ParticleRendererNode, float>("MagneticForce", (o, v) => o.Emitter.MagneticForce = v, (o) => o.Emitter.MagneticForce);
            map.Register<ParticleRendererNode, float>("StartRotate", (o, v) => o.Emitter.StartRotate = v, (o) => o.Emitter.StartRotate);
            map.Register<ParticleRendererNode, float>("StartRotateVariance", (o, v) => o.Emitter.StartRotateVariance = v, (o) => o.Emitter.StartRotateVariance);
            map.Register<ParticleRendererNode, float>("EndRotate", (o, v) => o.Emitter.EndRotate = v, (o) => o.Emitter.EndRotate);
            map.Register<ParticleRendererNode, float>("EndRotateVariance", (o, v) => o.Emitter.EndRotateVariance = v, (o) => o.Emitter.EndRotateVariance);
            map.Register<ParticleRendererNode, float>("Speed", (o, v) => o.Emitter.Speed = v, (o) => o.Emitter.Speed);
            map.Register<ParticleRendererNode, float>("SpeedVariance", (o, v) => o.Emitter.SpeedVariance = v, (o) => o.Emitter.SpeedVariance);
            map.Register<ParticleRendererNode, float>("TangentialAccel", (o, v) => o.Emitter.TangentialAccel = v, (o) => o.Emitter.TangentialAccel);
            map.Register<ParticleRendererNode, float>("TangentialAccelVariance", (o, v) => o.Emitter.TangentialAccelVariance = v, (o) => o.Emitter.TangentialAccelVariance);
            map.Register<ParticleRendererNode, float>("RadialAccel", (o, v) => o.Emitter.RadialAccel = v, (o) => o.Emitter.RadialAccel);
            map.Register<ParticleRendererNode, float>("RadialAccelVariance", (o, v) => o.Emitter.RadialAccelVariance = v, (o) => o.Emitter.RadialAccelVariance);
            map.Register<ParticleRendererNode, Vector2D>("StartSize", (o, v) => o.Emitter.StartSize = v, (o) => o.Emitter.StartSize);
            map.Register<ParticleRendererNode, Vector2D>("StartSizeVariance", (o, v) => o.Emitter.StartSizeVariance = v, (o) => o.Emitter.StartSizeVariance);
            map.Register<ParticleRendererNode, Vector2D>("EndSize", (o, v) => o.Emitter.EndSize = v, (o) => o.Emitter.EndSize);
            map.Register<ParticleRendererNode, Vector2D>("EndSizeVariance", (o, v) => o.Emitter.EndSizeVariance = v, (o) => o.Emitter.EndSizeVariance);
            map.Register<ParticleRendererNode, ColorF>("StartColor", (o, v) => o.Emitter.StartColor = v, (o) => o.Emitter.StartColor);
            map.Register<ParticleRendererNode, ColorF>("StartColorVariance", (o, v) => o.Emitter.StartColorVariance = v, (o) => o.Emitter.StartColorVariance);
            map.Register<ParticleRendererNode, ColorF>("EndColor", (o, v) => o.Emitter.EndColor = v, (o) => o.Emitter.EndColor);
            map.Register<ParticleRendererNode, ColorF>("EndColorVariance", (o, v) => o.Emitter.EndColorVariance = v, (o) => o.Emitter.EndColorVariance);
            map.Register<ParticleRendererNode, float>("StartFrame", (o, v) => o.Emitter.StartFrame = v, (o) => o.Emitter.StartFrame);
            map.Register<ParticleRendererNode, float>("StartFrameVariance", (o, v) => o.Emitter.StartFrameVariance = v, (o) => o.Emitter.StartFrameVariance);
            map.Register<ParticleRendererNode, float>("FrameSpeed", (o, v) => o.Emitter.FrameSpeed = v, (o) => o.Emitter.FrameSpeed);
            map.Register<ParticleRendererNode, float>("FrameSpeedVariance", (o, v) => o.Emitter.FrameSpeedVariance = v, (o) => o.Emitter.FrameSpeedVariance);
            return AbstractNode.RegisterProperties(map);
        }

        public Layer RootLayer
        {
            get { return _particleSystem.RootLayer; }
            // value must not be null, since its Emitter is read right away. From then on,
            // RootEmitter and the registered properties refer to the layer's emitter.
            set
            {
                _particleSystem.RootLayer = value;
                Emitter = value.Emitter;
            }
        }

        public Emitter RootEmitter
        {
            get { return Emitter; }
        }

        /// <summary>
        /// Restarts the system by calling Begin again; reachable by name through the method map.
        /// </summary>
        public void Reset()
        {
            if (_particleSystem != null)
                _particleSystem.Begin();
        }

        /// <summary>
        /// Base initialization runs first, so a subclass that sets RootLayer before calling this
        /// gets that layer begun.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();

            _particleSystem.Begin();
        }

        /// <summary>
        /// Clears the particle system after the base teardown; Begin, from OnInitialize or Reset,
        /// starts it again.
        /// </summary>
        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            _particleSystem.Clear();
        }

        public override void Update(GameTime time, TransformModel transformModel,
            AbstractModel[] customModels)
        {
            // The slot at TransformModel.IntType holds a reference transform, such as the one
            // ReferenceModelNode places there; when it is null the previous reference position is
            // kept. customModels itself must not be null.
            var referenceTransformModel = (TransformModel)(customModels[TransformModel.IntType]);
            if (referenceTransformModel != null)
                _referencePosition = referenceTransformModel.worldPosition;
            base.Update(time, transformModel, customModels);
            // The emitter position is relative to the reference: a world position of (150, 80)
            // with a reference of (100, 50) gives (50, 30). Elapsed time is passed as float
            // milliseconds, for example about 16.67 for a 60 Hz frame.
            _particleSystem.Update(TransformModel.worldPosition - _referencePosition, TransformModel.Origin, TransformModel.worldTransform, (float)time.ElapsedTime.TotalMilliseconds);
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            // Render receives the same reference position, the world transform and the world
            // color, and batches through the render support's BatchStateManager.
            _particleSystem.Render(_referencePosition, TransformModel.worldTransform, TransformModel.worldColor, renderSupport.BatchStateManager);
        }
    }
}
