/*
 * Gives each model type an integer id through Type2Int at construction. Each model's static
 * IntType reads its id from DefaultModelsRegistrator, and these ids index model collections such
 * as those used by ModelEffectBinder.
 */
using Evtero.Utils;

namespace Evtero.Models
{
    public class ModelsRegistrator
    {
        public static ModelsRegistrator DefaultModelsRegistrator = new ModelsRegistrator();

        public readonly int LightModelTypeInt;
        public readonly int ColorCorrectionModelTypeInt;
        public readonly int MaskModelTypeInt;
        public readonly int MultiMaskModelTypeInt;
        public readonly int SoundModelTypeInt;
        public readonly int TransformModelTypeInt;
        public readonly int VertexColorModelTypeInt;
        protected readonly Type2Int Type2Int = new Type2Int();

        /// <summary>
        /// Ids are handed out in the order of these calls, so reordering them changes every model's
        /// IntType.
        /// </summary>
        protected ModelsRegistrator()
        {
            this.TransformModelTypeInt = this.Type2Int.RegisterType<TransformModel>();
            this.ColorCorrectionModelTypeInt = this.Type2Int.RegisterType<ColorCorrectionModel>();
            this.MaskModelTypeInt = this.Type2Int.RegisterType<MaskModel>();
            this.MultiMaskModelTypeInt = this.Type2Int.RegisterType<MultiMaskModel>();
            this.LightModelTypeInt = this.Type2Int.RegisterType<LightModel>();
            this.SoundModelTypeInt = this.Type2Int.RegisterType<SoundModel>();
            this.VertexColorModelTypeInt = this.Type2Int.RegisterType<VertexColorModel>();
        }

        /// <summary>
        /// This reports Type2Int.LastFreeId as the number of model types.
        /// </summary>
        public int ModelsCount
        {
            get
            {
                return this.Type2Int.LastFreeId;
            }
        }
    }
}
