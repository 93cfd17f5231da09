/*
 * Computes a world volume by multiplying the local volume with the parent's world volume.
 * Identity, with world volume 1, can act as a root parent.
 */
namespace Evtero.Models
{
    public class SoundModel : AbstractModel
    {
        public static readonly SoundModel Identity = CreateIdentitySoundModel();

        public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.SoundModelTypeInt;

        public float Volume;
        public float WorldVolume;

        public SoundModel()
        {
            this.Volume = 1;
        }

        protected static SoundModel CreateIdentitySoundModel()
        {
            var model = new SoundModel();
            model.WorldVolume = model.Volume;
            return model;
        }

        /// <summary>
        /// There is no dirty tracking, so this recomputes on every call. For example, 0.5 × parent
        /// 0.8 gives 0.4.
        /// </summary>
        public void CalculateWorldParams(SoundModel parentModel)
        {
            this.WorldVolume = this.Volume * parentModel.WorldVolume;
        }
    }
}
