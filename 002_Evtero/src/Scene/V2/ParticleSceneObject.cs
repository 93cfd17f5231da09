/*
 * Turns a particle system into a scene object that can be placed, scripted and drawn. Its particle
 * settings are exposed by name through a static property map, so a value written by name goes
 * straight into the owned particle system. OnInitialize loads the optional sprite sheet and starts
 * emission, and OnDeinitialize releases the sheet. On each Update it reads a reference transform
 * from the custom models, then moves the emitter to this object's world position relative to that
 * reference and advances the simulation. DrawSelf adds the reference position back when rendering.
 */
using System;
using Evtero.Components;
using Evtero.Content;
using Evtero.Graphics;
using Evtero.Models;
using Evtero.Particles;
using Evtero.Renderers;

namespace Evtero.Scene.V2
{
    public class ParticleSceneObject : SceneObject
    {
        /// <summary>
        /// Built once when the type initializes and shared by every instance; GetPropertyMap and
        /// GetMethodMap return these shared maps.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        /// <summary>
        /// World position of the reference TransformModel seen in the last Update; it stays Zero,
        /// or keeps its last value, when no reference model is supplied.
        /// </summary>
        private Vector2D _referencePosition = Vector2D.Zero;

        public readonly IContentManager ContentManager;
        public readonly ParticleRenderer ParticleRenderer;
        public readonly AbstractParticleSystem ParticleSystem;
        public string SpriteName;

        public ParticleSceneObject(Game game, IContentManager manager)
            : base(game)
        {
            ContentManager = manager;
            // The renderer takes this same ParticleSystem, so settings and steps applied to
            // ParticleSystem show up directly in what is drawn.
            ParticleSystem = new ParticleSystem(game.Random, 0);
            ParticleRenderer = new ParticleRenderer(ParticleSystem);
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
            // This class's entries are registered before the base class adds its own to the same
            // map.
            map.Register<ParticleSceneObject>("Reset", o => o.Reset());
            return SceneObject.RegisterMethods(map);
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Each entry gives a name, a setter, a getter and a default; most forward to
            // ParticleSystem, so this object holds no separate copy of those values.
            map.Register<ParticleSceneObject, int>("MaxCount", (o, v) => o.ParticleSystem.MaxParticlesCount = v, o => o.ParticleSystem.MaxParticlesCount, 0);
            // SpriteName is only read in OnInitialize, so a later change takes effect only after
            // the object is initialized again.
            map.Register<ParticleSceneObject, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName, null);
            map.Register<ParticleSceneObject, float>("Duration", (o, v) => o.ParticleSystem.Duration = v, o => o.ParticleSystem.Duration, -1.0f);
            map.Register<ParticleSceneObject, float>("EmissionRate", (o, v) => o.ParticleSystem.EmissionRate = v, o => o.ParticleSystem.EmissionRate, 0.0f);

            map.Register<ParticleSceneObject, Vector2D>("EmitPos", (o, v) => o.ParticleSystem.EmitterPosition = v, o => o.ParticleSystem.EmitterPosition, default(Vector2D));
            map.Register<ParticleSceneObject, Vector2D>("PosVariance", (o, v) => o.ParticleSystem.PositionVariance = v, o => o.ParticleSystem.PositionVariance, default(Vector2D));
            map.Register<ParticleSceneObject, float>("EmitAngle", (o, v) => o.ParticleSystem.Angle = v, o => o.ParticleSystem.Angle, 0.0f);
            map.Register<ParticleSceneObject, float>("AngleVariance", (o, v) => o.ParticleSystem.AngleVariance = v, o => o.ParticleSystem.AngleVariance, 0.0f);
            map.Register<ParticleSceneObject, float>("LifeTime", (o, v) => o.ParticleSystem.LifeTime = v, o => o.ParticleSystem.LifeTime, 0.0f);
            map.Register<ParticleSceneObject, float>("LifeTimeVariance", (o, v) => o.ParticleSystem.LifeTimeVariance = v, o => o.ParticleSystem.LifeTimeVariance, 0.0f);

            map.Register<ParticleSceneObject, Vector2D>("Gravity", (o, v) => o.ParticleSystem.Gravity = v, o => o.ParticleSystem.Gravity, default(Vector2D));

            map.Register<ParticleSceneObject, float>("StartRotate", (o, v) => o.ParticleSystem.StartRotate = v, o => o.ParticleSystem.StartRotate, 0.0f);
            map.Register<ParticleSceneObject, float>("StartRotateVariance", (o, v) => o.ParticleSystem.StartRotateVariance = v, o => o.ParticleSystem.StartRotateVariance, 0.0f);
            map.Register<ParticleSceneObject, float>("EndRotate", (o, v) => o.ParticleSystem.EndRotate = v, o => o.ParticleSystem.EndRotate, 0.0f);
            map.Register<ParticleSceneObject, float>("EndRotateVariance", (o, v) => o.ParticleSystem.EndRotateVariance = v, o => o.ParticleSystem.EndRotateVariance, 0.0f);

            map.Register<ParticleSceneObject, float>("Speed", (o, v) => o.ParticleSystem.Speed = v, o => o.ParticleSystem.Speed, 0.0f);
            map.Register<ParticleSceneObject, float>("SpeedVariance", (o, v) => o.ParticleSystem.SpeedVariance = v, o => o.ParticleSystem.SpeedVariance, 0.0f);
            map.Register<ParticleSceneObject, float>("TangentialAccel", (o, v) => o.ParticleSystem.TangentialAccel = v, o => o.ParticleSystem.TangentialAccel, 0.0f);
            map.Register<ParticleSceneObject, float>("TangentialAccelVariance", (o, v) => o.ParticleSystem.TangentialAccelVariance = v, o => o.ParticleSystem.TangentialAccelVariance, 0.0f);
            map.Register<ParticleSceneObject, float>("RadialAccel", (o, v) => o.ParticleSystem.RadialAccel = v, o => o.ParticleSystem.RadialAccel, 0.0f);
            map.Register<ParticleSceneObject, float>("RadialAccelVariance", (o, v) => o.ParticleSystem.RadialAccelVariance = v, o => o.ParticleSystem.RadialAccelVariance, 0.0f);

            map.Register<ParticleSceneObject, float>("StartSize", (o, v) => o.ParticleSystem.StartSize = v, o => o.ParticleSystem.StartSize, 0.0f);
            map.Register<ParticleSceneObject, float>("StartSizeVariance", (o, v) => o.ParticleSystem.StartSizeVariance = v, o => o.ParticleSystem.StartSizeVariance, 0.0f);
            map.Register<ParticleSceneObject, float>("EndSize", (o, v) => o.ParticleSystem.EndSize = v, o => o.ParticleSystem.EndSize, 0.0f);
            map.Register<ParticleSceneObject, float>("EndSizeVariance", (o, v) => o.ParticleSystem.EndSizeVariance = v, o => o.ParticleSystem.EndSizeVariance, 0.0f);

            map.Register<ParticleSceneObject, ColorF>("StartColor", (o, v) => o.ParticleSystem.StartColor = v, o => o.ParticleSystem.StartColor, default(ColorF));
            map.Register<ParticleSceneObject, ColorF>("StartColorVariance", (o, v) => o.ParticleSystem.StartColorVariance = v, o => o.ParticleSystem.StartColorVariance, default(ColorF));
            map.Register<ParticleSceneObject, ColorF>("EndColor", (o, v) => o.ParticleSystem.EndColor = v, o => o.ParticleSystem.EndColor, default(ColorF));
            map.Register<ParticleSceneObject, ColorF>("EndColorVariance", (o, v) => o.ParticleSystem.EndColorVariance = v, o => o.ParticleSystem.EndColorVariance, default(ColorF));

            map.Register<ParticleSceneObject, float>("StartFrame", (o, v) => o.ParticleSystem.StartFrame = v, o => o.ParticleSystem.StartFrame, 0.0f);
            map.Register<ParticleSceneObject, float>("StartFrameVariance", (o, v) => o.ParticleSystem.StartFrameVariance = v, o => o.ParticleSystem.StartFrameVariance, 0.0f);
            map.Register<ParticleSceneObject, float>("FrameSpeed", (o, v) => o.ParticleSystem.FrameSpeed = v, o => o.ParticleSystem.FrameSpeed, 0.0f);
            map.Register<ParticleSceneObject, float>("FrameSpeedVariance", (o, v) => o.ParticleSystem.FrameSpeedVariance = v, o => o.ParticleSystem.FrameSpeedVariance, 0.0f);

            // Assigning any value, true or false, restarts emission; reading always yields true.
            map.Register<ParticleSceneObject, bool>("Reset", (o, b) => { o.Reset(); }, o => true, false);
            return SceneObject.RegisterProperties(map);
        }

        public void Reset()
        {
            // Begin is the same call OnInitialize makes, so Reset restarts emission under the
            // current settings.
            ParticleSystem.Begin();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Without a sprite name no sheet is loaded, and the renderer keeps whatever
            // SpriteFrameSheet it already has.
            if (!string.IsNullOrEmpty(SpriteName))
            {
                ParticleRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
            }
            // Begin comes after the sheet assignment, so emission starts with the sprite frames
            // already set.
            ParticleSystem.Begin();
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            // Clearing the sheet pairs with the load in OnInitialize, which assigns it again the
            // next time.
            ParticleRenderer.SpriteFrameSheet = null;
        }

        public override void Update(GameTime time, TransformModel transformModel, ColorCorrectionModel colorModel, AbstractModel[] customModels)
        {
            // The reference is read before base.Update runs, and only when the custom models array
            // is present and its TransformModel slot is not null.
            if (customModels != null)
            {
                var referenceModel = (TransformModel)customModels[TransformModel.IntType];
                if (referenceModel != null)
                {
                    _referencePosition = referenceModel.worldPosition;
                }
            }
            base.Update(time, transformModel, colorModel, customModels);

            Vector2D originPosition;
            Matrix2D.Multiply(ref TransformModel.worldTransform, ref TransformModel.origin, out originPosition);
            // Example: world position (100, 50), origin mapped through the world transform to (10,
            // 0) and reference at (40, 20) give an emitter position of (100 - 10 - 40, 50 - 0 -
            // 20) = (50, 30), which is relative to the reference.
            ParticleSystem.WorldEmitterPosition = TransformModel.worldPosition - originPosition - _referencePosition;
            ParticleSystem.WorldEmitterTransform = TransformModel.worldTransform;
            // The step is given in milliseconds, as a float.
            ParticleSystem.Step((float)time.ElapsedTime.TotalMilliseconds);
        }

        protected override void DrawSelf(GameTime time, RenderSupport renderSupport)
        {
            // Passing _referencePosition adds back the offset removed in Update, and the world
            // color tints every particle.
            ParticleRenderer.Render(_referencePosition, new ColorF(TransformModel.worldColor), renderSupport.BatchStateManager);
        }
    }
}
