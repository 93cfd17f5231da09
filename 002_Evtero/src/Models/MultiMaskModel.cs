/*
 * Groups up to MaxMaskModels MaskModel references with a MaskMode. ModelsCount counts the filled
 * slots, which ModelEffectBinder reads from index 0 upward.
 */
namespace Evtero.Models
{
    using Evtero.Graphics;

    public class MultiMaskModel : AbstractModel
    {
        public const int MaxMaskModels = 4;

        public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.MultiMaskModelTypeInt;

        public MaskMode MaskMode;

        public int ModelsCount;

        public readonly MaskModel[] MaskModels = new MaskModel[MaxMaskModels];

        /// <summary>
        /// Appends references after this model's existing ones. Once the combined count passes 4,
        /// the write throws IndexOutOfRangeException, and the entries copied before that remain.
        /// </summary>
        public void AppendFrom(MultiMaskModel multiMaskModel)
        {
            var collection = multiMaskModel.MaskModels;

            for (int i = 0; i < multiMaskModel.ModelsCount; i++)
            {
                this.MaskModels[this.ModelsCount++] = collection[i];
            }
        }
    }
}
