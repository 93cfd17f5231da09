/*
 * Contrast effect: Begin picks a contrast program from the first texture's defines plus the common
 * defines, binds it, and passes ContrastScale to it. The scale starts at 1, and Equals compares
 * only that scale.
 */
namespace Evtero.Graphics
{
    public class Contrast : Effect, IContrast
    {
        public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.ContrastInterface;

        public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.ContrastIntType;

        public Contrast(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
        {
            ContrastScale = 1;
        }

        /// <summary>
        /// Both helpers fall linearly as contrast rises, and the flash variant is half the normal
        /// one. For contrast 0.5, NormalMiddlePoint gives 0.25 and FlashMiddlePoint gives 0.125.
        /// For contrast 1, both give 0.
        /// </summary>
        public static float NormalMiddlePoint(float contrast)
        {
            return 0.5f*(1f - contrast);
        }

        public static float FlashMiddlePoint(float contrast)
        {
            return 0.25f*(1f - contrast);
        }

        public float ContrastScale { get; set; }

        public override void Begin(CommonDefines defs)
        {
            ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            IContrastProgram program = GetProgram<IContrastProgram>((ulong)textureDefines | (ulong)defs);
            Device.Program = (AbstractProgram)program;
            program.Contrast = ContrastScale;
        }

        public override void End()
        {
        }

        public override bool Equals(Effect other)
        {
            Contrast contrast = other as Contrast;
            if (contrast != null)
            {
                return contrast.ContrastScale == ContrastScale;
            }
            return false;
        }
    }
}
