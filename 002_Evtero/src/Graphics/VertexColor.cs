/*
 * Effect that colours with vertex colours through the default program. Begin adds the Coloring
 * define to the first texture's defines, plus a bit chosen by TextureFunction, then selects and
 * binds the program. TextureFunction defaults to Modulate, and Equals compares only that function.
 */
namespace Evtero.Graphics
{
    public class VertexColor : Effect, IVertexColor
    {
        public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.VertexColorInterface;

        public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.VertexColorIntType;

        public VertexColor(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
        {
            TextureFunction = TextureFunction.Modulate;
        }

        public TextureFunction TextureFunction { get; set; }

        public override void Begin(CommonDefines defs)
        {
            ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ProgramDefines.Coloring;
            // Add sets ColorAdd and Modulate sets ColorModulate. Any other function, such as
            // Replace, adds no extra bit and leaves only Coloring.
            switch (TextureFunction)
            {
                case TextureFunction.Add:
                    textureDefines |= ProgramDefines.ColorAdd;
                    break;
                case TextureFunction.Modulate:
                    textureDefines |= ProgramDefines.ColorModulate;
                    break;
            }
            IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)textureDefines | (ulong)defs);
            Device.Program = (AbstractProgram)program;
        }

        public override void End()
        {
        }

        public override bool Equals(Effect other)
        {
            VertexColor vertexColor = other as VertexColor;
            if (vertexColor != null)
            {
                return TextureFunction == vertexColor.TextureFunction;
            }
            return false;
        }
    }
}
