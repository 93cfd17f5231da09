/*
 * Holds the effects used for drawing, the interfaces for what each can do, and the bookkeeping
 * that matches them. EffectRegistrator gives every registered interface one bit and every effect
 * type a running id. Each effect class publishes its interface mask and id from the shared
 * DefaultEffectRegistrator, and EffectFactory keeps one creator per mask to pick the smallest
 * effect that covers a set of requested bits. An effect's Begin ORs the texture defines of unit 0
 * (most effects), its own defines and the caller's common defines into one 64-bit key. It picks
 * the program for that key, sets it on the device, binds any extra textures on units 1 and up and
 * uploads its parameters. End unbinds what Begin bound.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Graphics
{
	/// <summary>
	/// Of the capability interfaces in this file, all but ILightMap and IOcclusion are registered
	/// with EffectRegistrator and so get a bit.
	/// </summary>
	public interface IVertexColor
	{
		TextureFunction TextureFunction { get; set; }
	}

	public interface IBrightness
	{
		float BrightnessFactor { get; set; }
	}

	public interface IContrast
	{
		float ContrastScale { get; set; }
	}

	public interface ISaturation
	{
		float SaturationScale { get; set; }
	}

	public interface IHue
	{
		float HueAngle { get; set; }
	}

	public interface IColorOffset
	{
		void SetColor(ref ColorF color);
	}

	public interface IBlur
	{
		int Radius { get; set; }
		BlurMode Mode { get; set; }
	}

	public enum BlurMode
	{
		Horizontal,
		Vertical
	}

	/// <summary>
	/// Only Mask and Joint implement this in the shown code.
	/// </summary>
	public interface IMask
	{
		MaskFlags MaskFlags { get; set; }
		Texture2D Texture { get; set; }
	}

	public interface IMultiMask
	{
		MultiMaskFlags MaskFlags { get; set; }
		MaskMode Mode { get; set; }
	}

	public interface IYuvConversion
	{
		Texture2D U { get; set; }
		Texture2D V { get; set; }
		Texture2D A { get; set; }
		void SetUvTexCoordScale(ref Vector2D scale);
	}

	public interface IMultiTexture
	{
		Texture2D Texture1 { get; set; }
	}

	public interface ILight
	{
		Vector3D Position { get; set; }
	}

	public interface ILightMap
	{
	}

	public interface IOcclusion
	{
		Vector2D Center { get; set; }
	}

	[Flags]
	public enum MaskFlags
	{
		None = 0,
		Enable = 1,
		Nearest = 2
	}

	/// <summary>
	/// Two bits a mask unit: enable and nearest filtering, units 1 to 4 from the low bits up.
	/// </summary>
	[Flags]
	public enum MultiMaskFlags
	{
		None = 0,
		Enable1 = 1 << 0,
		Nearest1 = 1 << 1,
		Enable2 = 1 << 2,
		Nearest2 = 1 << 3,
		Enable3 = 1 << 4,
		Nearest3 = 1 << 5,
		Enable4 = 1 << 6,
		Nearest4 = 1 << 7
	}

	/// <summary>
	/// How the masks of a multi-mask combine.
	/// </summary>
	public enum MaskMode
	{
		Multiply = 0,
		Add = 1
	}

	/// <summary>
	/// Gives each effect type its id and each effect interface its bit; an effect's interface
	/// mask has the bits of the interfaces it implements.
	/// </summary>
	public class EffectRegistrator
	{
		/// <summary>
		/// Every effect class reads its InterfaceMask and IntType from this instance in its static
		/// fields, so the bits and ids are the same everywhere in the process.
		/// </summary>
		public static readonly EffectRegistrator DefaultEffectRegistrator = new EffectRegistrator();

		/// <summary>
		/// Maps each registered interface type to its bit; its Count gives the next free bit
		/// position.
		/// </summary>
		readonly Dictionary<Type, int> _interfaceBits = new Dictionary<Type, int>();
		/// <summary>
		/// Next effect type id to hand out; after the constructor it equals the number of ids.
		/// </summary>
		int _intTypes;

		/// <summary>
		/// The twelve interface bits, in registration order: VertexColor is 1, Brightness 2,
		/// Contrast 4, and so on up to Light at 2048.
		/// </summary>
		public readonly int VertexColorInterface, BrightnessInterface, ContrastInterface, SaturationInterface, HueInterface,
			ColorOffsetInterface, BlurInterface, MaskInterface, MultiMaskInterface, YuvConversionInterface, MultiTextureInterface,
			LightInterface;

		/// <summary>
		/// Effect type ids run from 0 (NullEffect) to 14 (Light), so IntTypesCount ends at 15.
		/// </summary>
		public readonly int NullEffectIntType, VertexColorIntType, YuvConversionIntType, BlurIntType, MultiTextureIntType,
			BrightnessIntType, ContrastIntType, SaturationIntType, HueIntType, ColorOffsetIntType, MaskIntType, MultiMaskIntType,
			JointIntType, Joint2IntType, LightIntType;

		/// <summary>
		/// Reordering these calls changes which bit or id each field gets, since both come from
		/// counters.
		/// </summary>
		protected EffectRegistrator()
		{
			VertexColorInterface = RegisterInterface(typeof(IVertexColor));
			BrightnessInterface = RegisterInterface(typeof(IBrightness));
			ContrastInterface = RegisterInterface(typeof(IContrast));
			SaturationInterface = RegisterInterface(typeof(ISaturation));
			HueInterface = RegisterInterface(typeof(IHue));
			ColorOffsetInterface = RegisterInterface(typeof(IColorOffset));
			BlurInterface = RegisterInterface(typeof(IBlur));
			MaskInterface = RegisterInterface(typeof(IMask));
			MultiMaskInterface = RegisterInterface(typeof(IMultiMask));
			YuvConversionInterface = RegisterInterface(typeof(IYuvConversion));
			MultiTextureInterface = RegisterInterface(typeof(IMultiTexture));
			LightInterface = RegisterInterface(typeof(ILight));

			NullEffectIntType = _intTypes++;
			VertexColorIntType = _intTypes++;
			YuvConversionIntType = _intTypes++;
			BlurIntType = _intTypes++;
			MultiTextureIntType = _intTypes++;
			BrightnessIntType = _intTypes++;
			ContrastIntType = _intTypes++;
			SaturationIntType = _intTypes++;
			HueIntType = _intTypes++;
			ColorOffsetIntType = _intTypes++;
			MaskIntType = _intTypes++;
			MultiMaskIntType = _intTypes++;
			JointIntType = _intTypes++;
			Joint2IntType = _intTypes++;
			LightIntType = _intTypes++;
		}

		/// <summary>
		/// The bit is the number of interfaces already registered, as a shift: the fourth call gets
		/// 1 &lt;&lt; 3 = 8. Registering the same type twice makes Dictionary.Add throw
		/// ArgumentException.
		/// </summary>
		int RegisterInterface(Type type)
		{
			int bit = 1 << _interfaceBits.Count;
			_interfaceBits.Add(type, bit);
			return bit;
		}

		/// <summary>
		/// Number of effect type ids, the size of arrays indexed by them.
		/// </summary>
		public int IntTypesCount
		{
			get { return _intTypes; }
		}

		/// <summary>
		/// The bit of an effect interface; 0 for a type that is no effect interface.
		/// </summary>
		public int GetInterfaceBit(Type interfaceType)
		{
			// A null type or one never registered (such as ILightMap or IOcclusion) gives 0, so
			// OR-ing it into a mask changes nothing.
			int bit;
			return interfaceType != null && _interfaceBits.TryGetValue(interfaceType, out bit) ? bit : 0;
		}
	}

	/// <summary>
	/// Makes the effect that implements a set of effect interfaces: the one with the fewest
	/// interfaces beyond those asked for.
	/// </summary>
	public class EffectFactory
	{
		/// <summary>
		/// Passed to every creator, so all effects made by this factory share one render support.
		/// </summary>
		readonly RenderSupport _renderSupport;
		/// <summary>
		/// Pairs of an effect's interface mask and the function that builds a new instance of it,
		/// kept in registration order, which decides ties in CreateEffect.
		/// </summary>
		readonly List<KeyValuePair<int, Func<RenderSupport, Effect>>> _creators = new List<KeyValuePair<int, Func<RenderSupport, Effect>>>();

		/// <summary>
		/// NullEffect is not registered, so CreateEffect never returns one.
		/// </summary>
		public EffectFactory(RenderSupport renderSupport)
		{
			_renderSupport = renderSupport;
			Register(VertexColor.InterfaceMask, rs => new VertexColor(rs));
			Register(Brightness.InterfaceMask, rs => new Brightness(rs));
			Register(Contrast.InterfaceMask, rs => new Contrast(rs));
			Register(Saturation.InterfaceMask, rs => new Saturation(rs));
			Register(Hue.InterfaceMask, rs => new Hue(rs));
			Register(ColorOffset.InterfaceMask, rs => new ColorOffset(rs));
			Register(Blur.InterfaceMask, rs => new Blur(rs));
			Register(Mask.InterfaceMask, rs => new Mask(rs));
			Register(MultiMask.InterfaceMask, rs => new MultiMask(rs));
			Register(YuvConversion.InterfaceMask, rs => new YuvConversion(rs));
			Register(MultiTexture.InterfaceMask, rs => new MultiTexture(rs));
			Register(Light.InterfaceMask, rs => new Light(rs));
			Register(Joint.InterfaceMask, rs => new Joint(rs));
			Register(Joint2.InterfaceMask, rs => new Joint2(rs));
		}

		/// <summary>
		/// Creators are only appended, so a later one with the same mask as an earlier one never
		/// wins a tie.
		/// </summary>
		public void Register(int interfaceMask, Func<RenderSupport, Effect> creator)
		{
			_creators.Add(new KeyValuePair<int, Func<RenderSupport, Effect>>(interfaceMask, creator));
		}

		/// <summary>
		/// Counts set bits by clearing the lowest one each turn: 0b1011 becomes 0b1010, then
		/// 0b1000, then 0, giving 3.
		/// </summary>
		static int BitCount(int v)
		{
			int c = 0;
			for (; v != 0; v &= v - 1) c++;
			return c;
		}

		/// <summary>
		/// Null when no bits are asked for or no effect implements them all.
		/// </summary>
		public Effect CreateEffect(int interfaceBits)
		{
			// Asking for nothing yields no effect rather than the smallest one.
			if (interfaceBits == 0) return null;
			Func<RenderSupport, Effect> best = null;
			int bestCount = int.MaxValue;
			for (int i = 0; i < _creators.Count; i++)
			{
				int mask = _creators[i].Key;
				// A creator qualifies only if its mask holds every requested bit.
				if ((mask & interfaceBits) != interfaceBits) continue;
				int count = BitCount(mask);
				// Strict less-than keeps the first registered creator on a tie. For example,
				// Saturation alone picks Saturation (1 bit) over Joint (7 bits); Saturation plus
				// Mask picks Joint; Mask plus MultiMask finds no creator and returns null.
				if (count < bestCount)
				{
					bestCount = count;
					best = _creators[i].Value;
				}
			}
			// Each call builds a new instance; nothing is cached.
			return best != null ? best(_renderSupport) : null;
		}

		/// <summary>
		/// An effect implementing both the effect's interfaces and those of interfaceMask: the
		/// effect itself when it already does.
		/// </summary>
		public Effect ComposeEffect(Effect effect, int interfaceMask)
		{
			// The requested bits are merged with what the effect already does, so the result never
			// loses a capability the caller had.
			int bits = (effect != null ? effect.ImplementedInterfacesMask : 0) | interfaceMask;
			// Returns the same instance when it already covers all bits. Otherwise a fresh effect
			// comes from the factory with its default settings, since nothing of the old effect is
			// copied here.
			if (effect != null && (effect.ImplementedInterfacesMask & bits) == bits) return effect;
			return CreateEffect(bits);
		}
	}

	/// <summary>
	/// Draws with the plain default program.
	/// </summary>
	public class NullEffect : Effect
	{
		/// <summary>
		/// A mask of 0 means no capability bits.
		/// </summary>
		public static readonly int InterfaceMask = 0;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.NullEffectIntType;

		public NullEffect(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
		}

		/// <summary>
		/// The program key is just the texture defines of unit 0 plus the common defines.
		/// </summary>
		public override void Begin(CommonDefines defs)
		{
			ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
			Device.Program = (AbstractProgram)GetProgram<IDefaultProgram>((ulong)textureDefines | (ulong)defs);
		}

		public override void End()
		{
		}

		/// <summary>
		/// All NullEffects count as equal, as they carry no settings.
		/// </summary>
		public override bool Equals(Effect other)
		{
			return other is NullEffect;
		}
	}

	public class Saturation : Effect, ISaturation
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.SaturationInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.SaturationIntType;

		public Saturation(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
			// Starts at 1, while HueAngle in Hue is left at 0.
			SaturationScale = 1;
		}

		public float SaturationScale { get; set; }

		public override void Begin(CommonDefines defs)
		{
			ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
			ISaturationProgram program = GetProgram<ISaturationProgram>((ulong)textureDefines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			// The scale is set on the program after it is made current, each time Begin runs.
			program.Saturation = SaturationScale;
		}

		public override void End()
		{
		}

		/// <summary>
		/// Two Saturation effects are equal only when their scales are exactly equal as floats.
		/// </summary>
		public override bool Equals(Effect other)
		{
			var o = other as Saturation;
			return o != null && o.SaturationScale == SaturationScale;
		}
	}

	public class Hue : Effect, IHue
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.HueInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.HueIntType;

		public Hue(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
		}

		public float HueAngle { get; set; }

		public override void Begin(CommonDefines defs)
		{
			ProgramDefines textureDefines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
			IHueProgram program = GetProgram<IHueProgram>((ulong)textureDefines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			program.Hue = HueAngle;
		}

		public override void End()
		{
		}

		public override bool Equals(Effect other)
		{
			var o = other as Hue;
			return o != null && o.HueAngle == HueAngle;
		}
	}

	/// <summary>
	/// Masks the drawing with a texture placed by a position, origin and transform; the mask
	/// texture is bound to unit 1.
	/// </summary>
	public class Mask : Effect, IMask
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.MaskInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.MaskIntType;

		public Mask(RenderSupport renderSupport) : this(renderSupport, IntType, InterfaceMask)
		{
		}

		/// <summary>
		/// Lets Joint reuse the mask fields and methods under its own id and interface mask.
		/// </summary>
		protected Mask(RenderSupport renderSupport, int intType, int interfaceMask) : base(renderSupport, intType, interfaceMask)
		{
			// Starts at identity instead of the all-zero default of the struct.
			Transform = Matrix2D.Identity;
		}

		public MaskFlags MaskFlags { get; set; }
		public Texture2D Texture { get; set; }
		/// <summary>
		/// These four values are passed to the program unchanged in MaskParameters.
		/// </summary>
		public Vector2D Position;
		public Vector2D Origin;
		public Matrix2D Transform;
		public Vector2D SourcePosition;

		/// <summary>
		/// The mask define is added only when Enable is set and a texture is present; the Nearest
		/// flag does not change the key here.
		/// </summary>
		protected ProgramDefines MaskDefines()
		{
			return (MaskFlags & MaskFlags.Enable) != 0 && Texture != null ? ProgramDefines.Mask : ProgramDefines.None;
		}

		protected void ApplyMask(IDefaultProgram program)
		{
			// Uses the same test as MaskDefines, so parameters are set and unit 1 is bound only
			// when the chosen program has the mask define.
			if ((MaskFlags & MaskFlags.Enable) == 0 || Texture == null) return;
			Device.Textures[1] = Texture;
			var parameters = new MaskParameters
			{
				Position = Position,
				Origin = Origin,
				Transform = Transform,
				SourcePosition = SourcePosition,
				InverseSize = new Vector2D(Texture.InverseWidth, Texture.InverseHeight)
			};
			program.SetMaskParameters(ref parameters);
		}

		public override void Begin(CommonDefines defs)
		{
			ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | MaskDefines();
			IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			ApplyMask(program);
		}

		/// <summary>
		/// Clears unit 1 whenever Enable is set, even if no texture was bound.
		/// </summary>
		public override void End()
		{
			if ((MaskFlags & MaskFlags.Enable) != 0) Device.Textures[1] = null;
		}

		/// <summary>
		/// The GetType check keeps a Mask from equalling a Joint with the same mask fields. Only
		/// the four M11 to M22 components of the transform are compared.
		/// </summary>
		public override bool Equals(Effect other)
		{
			var o = other as Mask;
			return o != null && o.GetType() == GetType() && o.MaskFlags == MaskFlags && o.Texture == Texture && o.Position == Position &&
				o.Origin == Origin && o.SourcePosition == SourcePosition && o.Transform.M11 == Transform.M11 &&
				o.Transform.M12 == Transform.M12 && o.Transform.M21 == Transform.M21 && o.Transform.M22 == Transform.M22;
		}
	}

	/// <summary>
	/// Up to four masks, on texture units 1 to 4.
	/// </summary>
	public class MultiMask : Effect, IMultiMask
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.MultiMaskInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.MultiMaskIntType;

		public MultiMask(RenderSupport renderSupport) : this(renderSupport, IntType, InterfaceMask)
		{
		}

		protected MultiMask(RenderSupport renderSupport, int intType, int interfaceMask) : base(renderSupport, intType, interfaceMask)
		{
			// All four transforms start at identity, like Mask.Transform.
			Transform1 = Transform2 = Transform3 = Transform4 = Matrix2D.Identity;
		}

		public MultiMaskFlags MaskFlags { get; set; }
		public MaskMode Mode { get; set; }
		public Texture2D Texture1, Texture2, Texture3, Texture4;
		public Vector2D Position1, Position2, Position3, Position4;
		public Vector2D Origin1, Origin2, Origin3, Origin4;
		public Matrix2D Transform1, Transform2, Transform3, Transform4;

		/// <summary>
		/// Any flag turns on the multi-mask define. The flags go to bits 32 to 39 of the key and
		/// the mode to bit 30. Example: Enable1 | Enable2 is 5, giving 5 &lt;&lt; 32, and Mode Add
		/// adds 1 &lt;&lt; 30.
		/// </summary>
		protected ProgramDefines MaskDefines()
		{
			// The ulong casts keep the shifts in 64 bits. A 32-bit int shift by 32 would wrap
			// around to the same value.
			return MaskFlags != MultiMaskFlags.None ? ProgramDefines.MultiMask | (ProgramDefines)((ulong)MaskFlags << 32) | (ProgramDefines)((ulong)Mode << 30) : ProgramDefines.None;
		}

		/// <summary>
		/// A unit without a texture gets a zero inverse size instead of dividing by a missing size.
		/// </summary>
		static MaskUnitParameters Unit(Texture2D texture, Vector2D position, Vector2D origin, Matrix2D transform)
		{
			return new MaskUnitParameters
			{
				Position = position,
				Origin = origin,
				Transform = transform,
				InverseSize = texture != null ? new Vector2D(texture.InverseWidth, texture.InverseHeight) : Vector2D.Zero
			};
		}

		/// <summary>
		/// Each enabled unit n binds its texture to device unit n and sends its parameters. Nearest
		/// bits alone bind nothing.
		/// </summary>
		protected void ApplyMasks(IDefaultProgram program)
		{
			if ((MaskFlags & MultiMaskFlags.Enable1) != 0)
			{
				Device.Textures[1] = Texture1;
				var p = Unit(Texture1, Position1, Origin1, Transform1);
				program.SetMaskUnit1Params(ref p);
			}
			if ((MaskFlags & MultiMaskFlags.Enable2) != 0)
			{
				Device.Textures[2] = Texture2;
				var p = Unit(Texture2, Position2, Origin2, Transform2);
				program.SetMaskUnit2Params(ref p);
			}
			if ((MaskFlags & MultiMaskFlags.Enable3) != 0)
			{
				Device.Textures[3] = Texture3;
				var p = Unit(Texture3, Position3, Origin3, Transform3);
				program.SetMaskUnit3Params(ref p);
			}
			if ((MaskFlags & MultiMaskFlags.Enable4) != 0)
			{
				Device.Textures[4] = Texture4;
				var p = Unit(Texture4, Position4, Origin4, Transform4);
				program.SetMaskUnit4Params(ref p);
			}
		}

		/// <summary>
		/// Clears units 1 to 4, stopping early if the device has fewer texture units.
		/// </summary>
		protected void ReleaseMasks()
		{
			for (int i = 1; i <= 4 && i < Device.Textures.Length; i++) Device.Textures[i] = null;
		}

		public override void Begin(CommonDefines defs)
		{
			ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | MaskDefines();
			IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			ApplyMasks(program);
		}

		public override void End()
		{
			// With no flags set, Begin bound nothing, so nothing is cleared.
			if (MaskFlags != MultiMaskFlags.None) ReleaseMasks();
		}

		/// <summary>
		/// Compares flags, mode, the four textures and the four positions.
		/// </summary>
		public override bool Equals(Effect other)
		{
			var o = other as MultiMask;
			return o != null && o.GetType() == GetType() && o.MaskFlags == MaskFlags && o.Mode == Mode &&
				o.Texture1 == Texture1 && o.Texture2 == Texture2 && o.Texture3 == Texture3 && o.Texture4 == Texture4 &&
				o.Position1 == Position1 && o.Position2 == Position2 && o.Position3 == Position3 && o.Position4 == Position4;
		}
	}

	/// <summary>
	/// Vertex colour, colour correction, colour offset and one mask in one program.
	/// </summary>
	public class Joint : Mask, IVertexColor, IBrightness, IContrast, ISaturation, IHue, IColorOffset
	{
		/// <summary>
		/// Seven bits: the six colour interfaces plus MaskInterface, so the factory picks Joint
		/// when a mask and any colour capability are requested together.
		/// </summary>
		public static new readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.VertexColorInterface |
			EffectRegistrator.DefaultEffectRegistrator.BrightnessInterface | EffectRegistrator.DefaultEffectRegistrator.ContrastInterface |
			EffectRegistrator.DefaultEffectRegistrator.SaturationInterface | EffectRegistrator.DefaultEffectRegistrator.HueInterface |
			EffectRegistrator.DefaultEffectRegistrator.ColorOffsetInterface | EffectRegistrator.DefaultEffectRegistrator.MaskInterface;
		public static new readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.JointIntType;

		/// <summary>
		/// The colour offset passed to the program in Begin; it stays zero until SetColor is
		/// called.
		/// </summary>
		ColorF _color;

		public Joint(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
			// Contrast and saturation start at 1; brightness and hue are left at 0.
			TextureFunction = TextureFunction.Modulate;
			ContrastScale = 1;
			SaturationScale = 1;
		}

		public TextureFunction TextureFunction { get; set; }
		public float BrightnessFactor { get; set; }
		public float ContrastScale { get; set; }
		public float SaturationScale { get; set; }
		public float HueAngle { get; set; }

		public void SetColor(ref ColorF color)
		{
			_color = color;
		}

		/// <summary>
		/// Always includes the colouring, offset and correction defines. Add or Modulate adds its
		/// matching define; any other TextureFunction adds neither.
		/// </summary>
		internal static ProgramDefines ColorDefines(TextureFunction function)
		{
			ProgramDefines d = ProgramDefines.Coloring | ProgramDefines.ColorOffset | ProgramDefines.Brightness |
				ProgramDefines.Contrast | ProgramDefines.Saturation | ProgramDefines.Hue;
			// Shared with Joint2 so both build their colour key the same way.
			if (function == TextureFunction.Add) d |= ProgramDefines.ColorAdd;
			else if (function == TextureFunction.Modulate) d |= ProgramDefines.ColorModulate;
			return d;
		}

		/// <summary>
		/// The colour and colour parameters are set after the program is made current, then the
		/// mask is applied on top. End comes from Mask and clears unit 1.
		/// </summary>
		public override void Begin(CommonDefines defs)
		{
			ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ColorDefines(TextureFunction) | MaskDefines();
			IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			program.SetColor(ref _color);
			program.SetColorParams(BrightnessFactor, ContrastScale, SaturationScale, HueAngle);
			ApplyMask(program);
		}

		/// <summary>
		/// base.Equals is Mask.Equals, which also requires the same runtime type, so a Joint only
		/// equals another Joint.
		/// </summary>
		public override bool Equals(Effect other)
		{
			var o = other as Joint;
			return o != null && base.Equals(other) && o.TextureFunction == TextureFunction && o.BrightnessFactor == BrightnessFactor &&
				o.ContrastScale == ContrastScale && o.SaturationScale == SaturationScale && o.HueAngle == HueAngle && o._color == _color;
		}
	}

	/// <summary>
	/// Joint with up to four masks.
	/// </summary>
	public class Joint2 : MultiMask, IVertexColor, IBrightness, IContrast, ISaturation, IHue, IColorOffset
	{
		/// <summary>
		/// Same colour bits as Joint, but with MultiMaskInterface in place of MaskInterface.
		/// </summary>
		public static new readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.VertexColorInterface |
			EffectRegistrator.DefaultEffectRegistrator.BrightnessInterface | EffectRegistrator.DefaultEffectRegistrator.ContrastInterface |
			EffectRegistrator.DefaultEffectRegistrator.SaturationInterface | EffectRegistrator.DefaultEffectRegistrator.HueInterface |
			EffectRegistrator.DefaultEffectRegistrator.ColorOffsetInterface | EffectRegistrator.DefaultEffectRegistrator.MultiMaskInterface;
		public static new readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.Joint2IntType;

		/// <summary>
		/// Set by SetColor and sent to the program in Begin; zero until then.
		/// </summary>
		ColorF _color;

		public Joint2(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
			TextureFunction = TextureFunction.Modulate;
			ContrastScale = 1;
			SaturationScale = 1;
		}

		public TextureFunction TextureFunction { get; set; }
		public float BrightnessFactor { get; set; }
		public float ContrastScale { get; set; }
		public float SaturationScale { get; set; }
		public float HueAngle { get; set; }

		public void SetColor(ref ColorF color)
		{
			_color = color;
		}

		public override void Begin(CommonDefines defs)
		{
			// Reuses Joint.ColorDefines and adds MultiMask's defines, so multi-mask bits land
			// above bit 31 of the key.
			ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | Joint.ColorDefines(TextureFunction) | MaskDefines();
			IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			program.SetColor(ref _color);
			program.SetColorParams(BrightnessFactor, ContrastScale, SaturationScale, HueAngle);
			// End is inherited from MultiMask and clears units 1 to 4 when any mask flag is set.
			ApplyMasks(program);
		}

		public override bool Equals(Effect other)
		{
			var o = other as Joint2;
			return o != null && base.Equals(other) && o.TextureFunction == TextureFunction && o.BrightnessFactor == BrightnessFactor &&
				o.ContrastScale == ContrastScale && o.SaturationScale == SaturationScale && o.HueAngle == HueAngle && o._color == _color;
		}
	}

	/// <summary>
	/// Converts YUV video frames: Y on unit 0, U, V and alpha on units 1 to 3.
	/// </summary>
	public class YuvConversion : Effect, IYuvConversion
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.YuvConversionInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.YuvConversionIntType;

		/// <summary>
		/// Starts at one on both axes until SetUvTexCoordScale changes it.
		/// </summary>
		Vector2D _uvScale = Vector2D.One;

		public YuvConversion(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
		}

		public Texture2D U { get; set; }
		public Texture2D V { get; set; }
		public Texture2D A { get; set; }

		public void SetUvTexCoordScale(ref Vector2D scale)
		{
			_uvScale = scale;
		}

		public override void Begin(CommonDefines defs)
		{
			// Unlike the other effects, the key ignores the texture defines of unit 0. The alpha
			// define is added only when A is set.
			ProgramDefines defines = ProgramDefines.Yuv | (A != null ? ProgramDefines.YuvAlpha : ProgramDefines.None);
			IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			Device.Textures[1] = U;
			Device.Textures[2] = V;
			// A may be null, which leaves unit 3 empty.
			Device.Textures[3] = A;
			program.SetTexFixVector(ref _uvScale);
		}

		/// <summary>
		/// Clears all three units regardless of which textures were bound.
		/// </summary>
		public override void End()
		{
			Device.Textures[1] = Device.Textures[2] = Device.Textures[3] = null;
		}

		public override bool Equals(Effect other)
		{
			var o = other as YuvConversion;
			return o != null && o.U == U && o.V == V && o.A == A && o._uvScale == _uvScale;
		}
	}

	/// <summary>
	/// Draws with a second texture on unit 1.
	/// </summary>
	public class MultiTexture : Effect, IMultiTexture
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.MultiTextureInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.MultiTextureIntType;

		public MultiTexture(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
		}

		public Texture2D Texture1 { get; set; }

		public override void Begin(CommonDefines defs)
		{
			ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ProgramDefines.MultiTexture;
			IDefaultProgram program = GetProgram<IDefaultProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			Device.Textures[1] = Texture1;
		}

		public override void End()
		{
			Device.Textures[1] = null;
		}

		public override bool Equals(Effect other)
		{
			var o = other as MultiTexture;
			return o != null && o.Texture1 == Texture1;
		}
	}

	/// <summary>
	/// Lights the drawing with a point light, using a normal map (unit 1) and a specular and
	/// ambient occlusion map (unit 2).
	/// </summary>
	public class Light : Effect, ILight
	{
		public static readonly int InterfaceMask = EffectRegistrator.DefaultEffectRegistrator.LightInterface;
		public static readonly int IntType = EffectRegistrator.DefaultEffectRegistrator.LightIntType;

		public Light(RenderSupport renderSupport) : base(renderSupport, IntType, InterfaceMask)
		{
			// Strengths and spot values start at 1, ambient at black, diffuse and specular at
			// white, with Reflect on.
			AmbientStrength = DiffuseStrength = SpecularStrength = 1;
			DiffuseSpot = SpecularSpot = 1;
			AmbientColor = Color.Black;
			DiffuseColor = SpecularColor = Color.White;
			Reflect = true;
		}

		public Texture2D Normal;
		public Texture2D SpecularAo;
		public Vector3D Position { get; set; }
		public bool Reflect;
		public float AmbientStrength, DiffuseStrength, SpecularStrength;
		public Color AmbientColor, DiffuseColor, SpecularColor;
		public float DiffuseSpot, SpecularSpot;

		public override void Begin(CommonDefines defs)
		{
			ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ProgramDefines.Light;
			ILightProgram program = GetProgram<ILightProgram>((ulong)defines | (ulong)defs);
			Device.Program = (AbstractProgram)program;
			Device.Textures[1] = Normal;
			Device.Textures[2] = SpecularAo;
			// Colours are converted to ColorF before going to the program; the other values are
			// passed as they are.
			var parameters = new LightParameters
			{
				Position = Position,
				Reflect = Reflect,
				AmbientColor = new ColorF(AmbientColor),
				DiffuseColor = new ColorF(DiffuseColor),
				SpecularColor = new ColorF(SpecularColor),
				AmbientStrength = AmbientStrength,
				DiffuseStrength = DiffuseStrength,
				SpecularStrength = SpecularStrength,
				DiffuseSpot = DiffuseSpot,
				SpecularSpot = SpecularSpot
			};
			program.SetParameters(ref parameters);
		}

		public override void End()
		{
			Device.Textures[1] = Device.Textures[2] = null;
		}

		/// <summary>
		/// Compares every setting, including the three components of Position one by one.
		/// </summary>
		public override bool Equals(Effect other)
		{
			var o = other as Light;
			return o != null && o.Normal == Normal && o.SpecularAo == SpecularAo && o.Position.X == Position.X &&
				o.Position.Y == Position.Y && o.Position.Z == Position.Z && o.Reflect == Reflect &&
				o.AmbientStrength == AmbientStrength && o.DiffuseStrength == DiffuseStrength && o.SpecularStrength == SpecularStrength &&
				o.AmbientColor == AmbientColor && o.DiffuseColor == DiffuseColor && o.SpecularColor == SpecularColor &&
				o.DiffuseSpot == DiffuseSpot && o.SpecularSpot == SpecularSpot;
		}
	}
}
