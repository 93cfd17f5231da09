/*
 * Owns a LightModel and makes it visible to the rendering below it through the custom-model array
 * passed along during Update. Each model type has a fixed slot, and this node fills the LightModel
 * slot with its own model before calling the base Update. Draw first copies the light's world
 * position from an optional transform. The property map exposes the light model's height,
 * reflection flag, and ambient, diffuse and specular colour, strength and spot values.
 */
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Models;

namespace Evtero.Scene.V3
{
    public class LightModelNode : RenderStatesNode
    {
        public LightModelNode(Game game, int capacity = 0) : base(game, capacity)
        {
            // Sized to the number of registered model types and allocated once, so Update does not
            // allocate each frame. Each slot is indexed by a model type's IntType.
            _customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
            LightModel = new LightModel();
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<LightModelNode, float>("WorldHeight",
                (o, v) => o.LightModel.WorldHeight = v,
                o => o.LightModel.WorldHeight, 0);

            // Note the non-zero defaults here and below: Reflect is true, strengths and spots are
            // 1, ambient is black, and diffuse and specular are white.
            map.Register<LightModelNode, bool>("Reflect",
                (o, v) => o.LightModel.Reflect = v,
                o => o.LightModel.Reflect, true);

            map.Register<LightModelNode, Color>("AmbientColor",
                (o, v) => o.LightModel.AmbientColor = v,
                o => o.LightModel.AmbientColor, Color.Black);
            map.Register<LightModelNode, float>("AmbientStrength",
                (o, v) => o.LightModel.AmbientStrength = v,
                o => o.LightModel.AmbientStrength, 1.0f);

            map.Register<LightModelNode, Color>("DiffuseColor",
                (o, v) => o.LightModel.DiffuseColor = v,
                o => o.LightModel.DiffuseColor, Color.White);
            map.Register<LightModelNode, float>("DiffuseStrength",
                (o, v) => o.LightModel.DiffuseStrength = v,
                o => o.LightModel.DiffuseStrength, 1.0f);
            map.Register<LightModelNode, float>("DiffuseSpot",
                (o, v) => o.LightModel.DiffuseSpot = v,
                o => o.LightModel.DiffuseSpot, 1.0f);

            map.Register<LightModelNode, Color>("SpecularColor",
                (o, v) => o.LightModel.SpecularColor = v,
                o => o.LightModel.SpecularColor, Color.White);
            map.Register<LightModelNode, float>("SpecularStrength",
                (o, v) => o.LightModel.SpecularStrength = v,
                o => o.LightModel.SpecularStrength, 1.0f);
            map.Register<LightModelNode, float>("SpecularSpot",
                (o, v) => o.LightModel.SpecularSpot = v,
                o => o.LightModel.SpecularSpot, 1.0f);

            return AbstractNode.RegisterProperties(map);
        }

        readonly AbstractModel[] _customModels;

        public readonly LightModel LightModel;

        /// <summary>
        /// Optional. When null, Draw leaves the light's WorldPosition at its last assigned value.
        /// </summary>
        public TransformModel LightTransform;

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            // This node's own array is filled from the incoming one before the light slot is
            // overwritten. The write on the next line therefore goes to _customModels, not to the
            // caller's array, and sibling branches are unaffected.
            ArrayExtension.CopyFrom(_customModels, customModels);
            _customModels[LightModel.IntType] = LightModel;
            base.Update(time, transformModel, _customModels);
        }

        public override void Draw(GameTime time, RenderSupport renderSupport)
        {
            // The position is taken at draw time, so it follows the transform's latest world
            // position before the base draw runs.
            if (LightTransform != null)
                LightModel.WorldPosition = LightTransform.worldPosition;
            base.Draw(time, renderSupport);
        }
    }
}
