/*
 * Passes its own transform on as the reference model: custom models keep their entries except the
 * TransformModel slot, which holds this object's own TransformModel, so a ParticleSceneObject
 * receiving them emits relative to it.
 */
using Evtero.Models;

namespace Evtero.Scene.V2
{
    public class ReferenceModelSceneObject : SceneObject
    {
        private readonly AbstractModel[] _customModels;

        public ReferenceModelSceneObject(Game game)
            : base(game)
        {
            _customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        }

        protected override AbstractModel[] ProcessCustomModels(AbstractModel[] customModels)
        {
            // The array is reused on every call, so the returned array is overwritten the next
            // time this runs.
            _customModels.CopyFrom(customModels);
            _customModels[TransformModel.IntType] = TransformModel;
            return _customModels;
        }
    }
}
