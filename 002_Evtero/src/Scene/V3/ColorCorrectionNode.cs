/*
 * Applies a color correction (brightness, color offset, contrast, saturation, hue) to a subtree of
 * nodes. The node owns a ColorCorrectionModel whose values are set through the property map. On
 * each Update it combines that model with the one inherited from its ancestors in the shared
 * custom-models array. It then hands a copy of the array, with its own model in that slot, down to
 * the base class and its children.
 */
namespace Evtero.Scene.V3
{
    using Evtero.Components;
    using Evtero.Graphics;
    using Evtero.Models;

    using ColorCorrectionModel = Evtero.Models.ColorCorrectionModel;

    public class ColorCorrectionNode : RenderStatesNode
    {
        /// <summary>
        /// Scratch copy of the inherited custom models, sized to the registry's model count so
        /// every model slot index fits; writing into it leaves the caller's array untouched.
        /// </summary>
        private readonly AbstractModel[] _customModels;

        public readonly ColorCorrectionModel ColorCorrectionModel;

        public ColorCorrectionNode(Game game, int capacity = 0)
            : base(game, capacity)
        {
            this.ColorCorrectionModel = new ColorCorrectionModel();
            this._customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        }

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Setters go through the model's properties while getters read its fields directly;
            // the last argument is the default, so brightness and hue default to 0 and contrast
            // and saturation to 1.
            map.Register<ColorCorrectionNode, float>("Brightness", (o, v) => o.ColorCorrectionModel.Brightness = v, o => o.ColorCorrectionModel.brightness, 0f);
            map.Register<ColorCorrectionNode, ColorF>("ColorOffset", (o, v) => o.ColorCorrectionModel.ColorOffset = v, o => o.ColorCorrectionModel.colorOffset);
            map.Register<ColorCorrectionNode, float>("Contrast", (o, v) => o.ColorCorrectionModel.Contrast = v, o => o.ColorCorrectionModel.contrast, 1f);
            map.Register<ColorCorrectionNode, float>("Saturation", (o, v) => o.ColorCorrectionModel.Saturation = v, o => o.ColorCorrectionModel.saturation, 1f);
            map.Register<ColorCorrectionNode, float>("Hue", (o, v) => o.ColorCorrectionModel.Hue = v, o => o.ColorCorrectionModel.hue, 0f);
            return AbstractNode.RegisterProperties(map);
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            this.ColorCorrectionModel.Dirty = true;
        }

        protected override void OnActiveChanged()
        {
            this.ColorCorrectionModel.Dirty = true;
            this.ColorCorrectionModel.WorldDirty = false;
            base.OnActiveChanged();
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            this._customModels.CopyFrom(customModels);
            // An ancestor's color correction, when one sits in this slot, is the input here; with
            // no ancestor the Identity model is used instead.
            this.ColorCorrectionModel.CalculateWorldParams((ColorCorrectionModel)this._customModels[ColorCorrectionModel.IntType] ?? ColorCorrectionModel.Identity);
            // Replacing the slot only after the calculation makes descendants receive this node's
            // model as their inherited one.
            this._customModels[ColorCorrectionModel.IntType] = this.ColorCorrectionModel;
            base.Update(time, transformModel, this._customModels);
        }
    }
}
