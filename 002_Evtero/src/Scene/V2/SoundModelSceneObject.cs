/*
 * Gives a scene object its own sound model, combines it with the sound model inherited from the
 * parent, and hands the combined model to children in place of the parent's. The Volume key writes
 * the local volume, defaulting to 1.
 */
using Evtero.Components;
using Evtero.Models;

namespace Evtero.Scene.V2
{
    public class SoundModelSceneObject : SceneObject
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected new static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SoundModelSceneObject, float>("Volume", (o, v) => o.SoundModel.Volume = v, o => o.SoundModel.Volume, defaultValue: 1.0f);

            return SceneObject.RegisterProperties(map);
        }

        public readonly SoundModel SoundModel;
        private readonly AbstractModel[] _customModels;

        public SoundModelSceneObject(Game game)
            : base(game)
        {
            SoundModel = new SoundModel();
            _customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected override AbstractModel[] ProcessCustomModels(AbstractModel[] customModels)
        {
            // One buffer per object is reused on every call: the parent's models are copied in,
            // and a missing sound model counts as the identity. After combining with the parent's
            // model, this object's model replaces that slot.
            _customModels.CopyFrom(customModels);
            var model = (SoundModel)_customModels[SoundModel.IntType] ?? SoundModel.Identity;
            SoundModel.CalculateWorldParams(model);
            _customModels[SoundModel.IntType] = SoundModel;
            return _customModels;
        }
    }
}
