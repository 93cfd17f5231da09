/*
 * Passes its own TransformModel to base.Update as the reference transform: each call copies the
 * incoming custom models into a private array and overwrites that array's TransformModel.IntType
 * slot with this node's TransformModel.
 */
using Evtero.Models;

namespace Evtero.Scene.V3
{
    public class ReferenceModelNode : ContainerNode
    {
        private readonly AbstractModel[] _customModels;

        public ReferenceModelNode(Game game, int capacity = 0) 
            : base(game, capacity)
        {
            _customModels = new AbstractModel[ModelsRegistrator.DefaultModelsRegistrator.ModelsCount];
        }

        public override void Update(GameTime time, TransformModel transformModel, AbstractModel[] customModels)
        {
            _customModels.CopyFrom(customModels);
            _customModels[TransformModel.IntType] = TransformModel;
            base.Update(time, transformModel, _customModels);
        }
    }
}
