/*
 * Blur effect that samples along one axis at a time; Mode picks horizontal or vertical. Begin
 * builds a define mask from the radius, the texture's alpha mode and the texture function. It
 * selects and binds the matching program, then uploads a per-pixel step vector and the colour and
 * alpha parameters. End does nothing, and Equals compares the blur settings to tell effects apart.
 */
using Evtero.Utils;

namespace Evtero.Graphics
{
    public class Blur : Effect, IBlur
    {
        public readonly int MaxBlurRadius;
        
        private static readonly int StartBit = MathHelper.BitPos(2);

        public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.BlurInterface;

        public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.BlurIntType;

        private int _radius;

        private float _radiusMultiplier = 1;

        public Blur(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
        {
            // The radius cap is 7, lowered to 6 when the device reports DirectX 11. Radius is then
            // set to this cap.
            MaxBlurRadius = 7;
            if (renderSupport.GraphicsDevice.Info.RenderingApi == RenderingApi.DirectX11)
            {
                MaxBlurRadius = 6;
            }
            Radius = MaxBlurRadius;
            Mode = BlurMode.Vertical;
            AlphaMultiplier = 1;
        }

        public int Radius
        {
            get { return _radius; }
            // Clamps to the range 0..MaxBlurRadius, so the define bits built in Begin never exceed
            // the cap. For example, 9 becomes 7 (6 on DirectX 11), and -2 becomes 0.
            set { _radius = value > MaxBlurRadius ? MaxBlurRadius : value < 0 ? 0 : value; }
        }

        public float RadiusMultiplier
        {
            get { return _radiusMultiplier; }
            set { _radiusMultiplier = value < 0 ? 0 : value; }
        }

        public BlurMode Mode { get; set; }

        public TextureFunction Function { get; set; }

        public Color Color { get; set; }

        public float AlphaMultiplier { get; set; }

        public override void Begin(CommonDefines defs)
        {
            // Sets Radius consecutive low bits and shifts them up to StartBit. For example, Radius
            // 3 gives 0b111 << StartBit, and Radius 0 sets no radius bits at all.
            BlurProgramDefines radiusDefine = (BlurProgramDefines)((ulong)((1 << Radius) - 1) << StartBit);
            if (Device.Textures[0].PremultipliedAlpha)
            {
                radiusDefine |= BlurProgramDefines.PremultAlpha;
            }
            if (Function == TextureFunction.Replace)
            {
                radiusDefine |= BlurProgramDefines.Replace;
            }

            IBlurProgram program = GetProgram<IBlurProgram>((ulong)radiusDefine | (ulong)defs);
            Device.Program = (AbstractProgram)program;

            TargetDescription target = Device.CurrentTargetView.Description;
            // The step is RadiusMultiplier divided by the render target's size along the blur
            // axis, with zero on the other axis. For a target 800 pixels wide and a multiplier of
            // 1, the horizontal step is (0.00125, 0), one target pixel in normalized units.
            Vector2D blurDirAndSize = Mode == BlurMode.Horizontal ? new Vector2D(RadiusMultiplier / target.Width, 0)
                : new Vector2D(0, RadiusMultiplier / target.Height);
            program.SetSize(ref blurDirAndSize);
            BlurReplaceParameters parameters = new BlurReplaceParameters
                                               {
                                                   Color = new ColorF(Color),
                                                   AlphaMultiplier = AlphaMultiplier,
                                               };
            program.SetParameters(ref parameters);
        }

        public override void End()
        {
        }
        public override bool Equals(Effect other)
        {
            Blur blur = other as Blur;
            if (blur != null)
            {
                return blur.Radius == Radius && blur.Mode == Mode && blur.Function == Function
                    && blur.Color.Equals(Color) && blur.AlphaMultiplier == AlphaMultiplier;
            }
            return false;
        }
    }
}
