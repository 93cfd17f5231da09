/*
 * Effect that draws with the default program built with the ColorOffset define. Begin binds that
 * program and uploads the colour given through SetColor. The colour starts as the default ColorF
 * value, and Equals compares only the colour.
 */
namespace Evtero.Graphics
{
    public class ColorOffset : Effect, IColorOffset
    {
        public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.ColorOffsetInterface;

        public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.ColorOffsetIntType;

        private ColorF _color;

        public ColorOffset(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
        {
        }

        public void SetColor(ref ColorF color)
        {
            _color = color;
        }

        public override void Begin(CommonDefines defs)
        {
            // Adds the ColorOffset bit to the bound texture's defines, so this effect selects a
            // different variant of the default program than VertexColor does.
            ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ProgramDefines.ColorOffset;
            IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)textureDefines | (ulong)defs);
            Device.Program = (AbstractProgram)program;
            program.SetColor(ref _color);
        }

        public override void End()
        {
        }

        public override bool Equals(Effect other)
        {
            ColorOffset colorOffset = other as ColorOffset;
            return colorOffset != null && _color.Equals(colorOffset._color);
        }
    }
}
