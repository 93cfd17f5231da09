/*
 * Light-map effect that gathers its shader parameters in a struct, set through write-only
 * properties. Begin builds blur-radius define bits, selects and binds the light-map program, fills
 * in the inverse width of texture 0, and uploads the parameters. Color, BlurDepth and SpotSize
 * start at white, 1 and 1. Both the registration type and the interface mask are 0.
 */
using Evtero.Utils;

namespace Evtero.Graphics
{
    public class LightMap : Effect, ILightMap
    {
        private static readonly int StartBit = MathHelper.BitPos(2);

        private LightMapParameters _parameters;

        private int _blurRadius;

        public LightMap(RenderSupport renderSupport) : base(renderSupport, 0, 0)
        {
            _parameters.Color = ColorF.White;
            _parameters.BlurDepth = 1;
            _parameters.SpotSize = 1;
        }

        public Size Size
        {
            // Stores the reciprocal of the size's diagonal. A 300 x 400 size has a diagonal of
            // 500, giving 0.002.
            set { _parameters.InvLength = 1/new Vector2D(value.Width, value.Height).Length(); }
        }

        public Vector2D Center
        {
            set { _parameters.Center = value; }
        }

        public ColorF Color
        {
            set { _parameters.Color = value; }
        }

        public int BlurRadius
        {
            set { _blurRadius = value; }
        }

        public float BlurDepth
        {
            set { _parameters.BlurDepth = value; }
        }

        public float SpotSize
        {
            set { _parameters.SpotSize = value; }
        }

        public override void Begin(CommonDefines defs)
        {
            // Like Blur, this sets _blurRadius low bits shifted to StartBit. Radius 2 gives 0b11
            // << StartBit, and the default radius of 0 sets none.
            LightMapProgramDefines blurRadiusDefine = (LightMapProgramDefines) ((ulong) ((1 << _blurRadius) - 1)
                                                                                << StartBit);
            ILightMapProgram program = GetProgram<ILightMapProgram>((ulong) defs | (ulong) blurRadiusDefine);
            Device.Program = (AbstractProgram) program;
            // Texture 0 must be a Texture2D, or the cast throws. InvWidth is filled here rather
            // than in a setter, which is why Equals does not compare it.
            _parameters.InvWidth = ((Texture2D) Device.Textures[0]).InverseWidth;
            program.SetParameters(ref _parameters);
        }

        public override void End()
        {
        }

        public override bool Equals(Effect other)
        {
            LightMap lightMap = other as LightMap;
            if (lightMap != null)
            {
                return _parameters.Center.Equals(lightMap._parameters.Center)
                    && _parameters.InvLength.Equals(lightMap._parameters.InvLength)
                    && _parameters.Color.Equals(lightMap._parameters.Color)
                    && _parameters.BlurDepth == lightMap._parameters.BlurDepth
                    && _parameters.SpotSize == lightMap._parameters.SpotSize
                    && _blurRadius == lightMap._blurRadius;
            }
            return false;
        }
    }
}
