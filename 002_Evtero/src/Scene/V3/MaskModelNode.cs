/*
 * Applies a mask, described by a MaskModel with its own position, origin, angle, scale, skew and
 * enable and nearest flags, to a subtree. Each Update puts the node's model into the mask slot of
 * a private copy of the custom-models array before updating the base and children. It then
 * recomputes the mask's world parameters from this node's TransformModel. Initialization and
 * activation changes set the model's Dirty flag.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Graphics;
    using Evtero.Models;

    using MaskModel = Evtero.Models.MaskModel;

    public class MaskModelNode : RenderStatesNode
    {
        /// <summary>
        /// Private copy so the mask slot can be replaced without writing into the array the parent
        /// passed in.
        /// </summary>
        private readonly AbstractModel[] _customModels;

        public readonly MaskModel MaskModel;

        public MaskModelNode(Game game, int capacity = 0)
            : base(game, capacity)
        {
            this._customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
            this.MaskModel = new MaskModel();
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Defaults: angle 0, scale Vector2D.One, mask and nearest filtering disabled.
            map.Register<MaskModelNode, float>("MaskAngle", (o, v) => o.MaskModel.Angle = v, o => o.MaskModel.Angle, 0);
            map.Register<MaskModelNode, Vector2D>("MaskOrigin", (o, v) => o.MaskModel.Origin = v, o => o.MaskModel.origin);
            map.Register<MaskModelNode, Vector2D>("MaskPosition", (o, v) => o.MaskModel.Position = v, o => o.MaskModel.position);
            map.Register<MaskModelNode, Vector2D>("MaskSkew", (o, v) => o.MaskModel.Skew = v, o => o.MaskModel.skew);
            map.Register<MaskModelNode, Vector2D>("MaskScale", (o, v) => o.MaskModel.Scale = v, o => o.MaskModel.scale, Vector2D.One);
            map.Register<MaskModelNode, bool>("MaskEnable", (o, v) => o.MaskModel.Enable = v, o => o.MaskModel.Enable, false);
            map.Register<MaskModelNode, bool>("MaskNearest", (o, v) => o.MaskModel.Nearest = v, o => o.MaskModel.Nearest, false);
            return AbstractNode.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            this.MaskModel.Flags |= MaskModelFlags.Dirty;
        }

        protected override void OnActiveChanged()
        {
            this.MaskModel.Flags |= MaskModelFlags.Dirty;
            base.OnActiveChanged();
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            this._customModels.CopyFrom(customModels);
            // The slot is overwritten rather than combined with any mask already in it.
            this._customModels[MaskModel.IntType] = MaskModel;
            base.Update(time, transformModel, this._customModels);
            // Runs after base.Update, so the world parameters are computed from the TransformModel
            // as it is after that call.
            this.MaskModel.CalculateWorldParams(TransformModel);
        }
    }
}
