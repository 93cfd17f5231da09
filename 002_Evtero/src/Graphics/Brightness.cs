/*
 * Brightness effect: Begin picks a brightness program from the first bound texture's defines
 * combined with the caller's common defines. It binds that program and passes BrightnessFactor to
 * it. The factor starts at 0, and Equals compares only that factor.
 */
namespace Evtero.Graphics
{
    public class Brightness : Effect, IBrightness
    {
        public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.BrightnessInterface;

        public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.BrightnessIntType;

        public Brightness(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
        {
            BrightnessFactor = 0;
        }

        public float BrightnessFactor { get; set; }

        public override bool Equals(Effect other)
        {
            Brightness brightness = other as Brightness;
            if (brightness != null)
            {
                return brightness.BrightnessFactor == BrightnessFactor;
            }
            return false;
        }

        public override void Begin(CommonDefines defs)
        {
            // Texture 0 must be bound before Begin, because its format decides which program
            // variant is chosen.
            ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            IBrightnessProgram program = GetProgram<IBrightnessProgram>((ulong)textureDefines | (ulong)defs);
            Device.Program = (AbstractProgram)program;
            program.Brightness = BrightnessFactor;
        }

        public override void End()
        {
        }
    }
}
