using System;
using System.Collections.Generic;

namespace Evtero.Graphics
{
	/// <summary>
	/// Shader variant switches shared by the default program family.
	/// </summary>
	[Flags]
	public enum ProgramDefines : ulong
	{
		None = 0,
		/// <summary>
		/// The texture holds alpha only.
		/// </summary>
		AlphaTexture = 1UL << 8,
		/// <summary>
		/// The texture holds luminance only.
		/// </summary>
		LuminanceTexture = 1UL << 9,
		/// <summary>
		/// The texture's colour is premultiplied by its alpha.
		/// </summary>
		PremultAlpha = 1UL << 10,
		/// <summary>
		/// No texture bound: vertex colour only.
		/// </summary>
		NoTexture = 1UL << 11,
		Coloring = 1UL << 12,
		ColorAdd = 1UL << 13,
		ColorModulate = 1UL << 14,
		ColorOffset = 1UL << 15,
		Brightness = 1UL << 16,
		Contrast = 1UL << 17,
		Saturation = 1UL << 18,
		Hue = 1UL << 19,
		Mask = 1UL << 20,
		MultiMask = 1UL << 21,
		Yuv = 1UL << 22,
		YuvAlpha = 1UL << 23,
		MultiTexture = 1UL << 24,
		Light = 1UL << 25
	}

	/// <summary>
	/// Switches every program takes, given by the batch that draws.
	/// </summary>
	[Flags]
	public enum CommonDefines : ulong
	{
		None = 0,
		Instancing = 1UL << 40,
		FlipY = 1UL << 41
	}

	/// <summary>
	/// Blur variants: bits 1..7 one a radius step, then premultiplied alpha and replace.
	/// </summary>
	[Flags]
	public enum BlurProgramDefines : ulong
	{
		None = 0,
		PremultAlpha = 1UL << 8,
		Replace = 1UL << 9
	}

	/// <summary>
	/// Light map variants: bits 1..7 one a blur radius step.
	/// </summary>
	[Flags]
	public enum LightMapProgramDefines : ulong
	{
		None = 0
	}

	public struct BlurReplaceParameters
	{
		public ColorF Color;
		public float AlphaMultiplier;
	}

	public struct MaskParameters
	{
		public Vector2D Position;
		public Vector2D Origin;
		public Matrix2D Transform;
		public Vector2D SourcePosition;
		public Vector2D InverseSize;
	}

	public struct MaskUnitParameters
	{
		public Vector2D Position;
		public Vector2D Origin;
		public Matrix2D Transform;
		public Vector2D InverseSize;
	}

	public struct LightParameters
	{
		public Vector3D Position;
		public bool Reflect;
		public ColorF AmbientColor;
		public ColorF DiffuseColor;
		public ColorF SpecularColor;
		public float AmbientStrength;
		public float DiffuseStrength;
		public float SpecularStrength;
		public float DiffuseSpot;
		public float SpecularSpot;
	}

	public struct LightMapParameters
	{
		public Vector2D Center;
		public float InvLength;
		public float InvWidth;
		public ColorF Color;
		public float BlurDepth;
		public float SpotSize;
	}

	public struct OcclusionParameters
	{
		public Vector2D Center;
		public float Edge;
	}

	public interface IDefaultProgram
	{
		void SetColor(ref ColorF color);
		void SetColorParams(float brightness, float contrast, float saturation, float hue);
		void SetMaskParameters(ref MaskParameters parameters);
		void SetMaskUnit1Params(ref MaskUnitParameters parameters);
		void SetMaskUnit2Params(ref MaskUnitParameters parameters);
		void SetMaskUnit3Params(ref MaskUnitParameters parameters);
		void SetMaskUnit4Params(ref MaskUnitParameters parameters);
		void SetTexFixVector(ref Vector2D vector);
	}

	public interface IBlurProgram
	{
		void SetParameters(ref BlurReplaceParameters parameters);
		void SetSize(ref Vector2D blurSize);
	}

	public interface IBrightnessProgram
	{
		float Brightness { get; set; }
	}

	public interface IContrastProgram
	{
		float Contrast { get; set; }
	}

	public interface IHueProgram
	{
		float Hue { get; set; }
	}

	public interface ISaturationProgram
	{
		float Saturation { get; set; }
	}

	public interface ILightProgram
	{
		void SetParameters(ref LightParameters parameters);
	}

	public interface ILightMapProgram
	{
		void SetParameters(ref LightMapParameters parameters);
	}

	public interface IOcclusionProgram
	{
		void SetParameters(ref OcclusionParameters parameters);
	}

	/// <summary>
	/// A compiled shader program variant, chosen by its defines.
	/// </summary>
	public abstract class AbstractProgram : GraphicsObject
	{
		public readonly ulong Defines;

		protected AbstractProgram(IGraphicsDevice device, ulong defines)
			: base(device)
		{
			Defines = defines;
		}

		/// <summary>
		/// The defines that tell the program how to read the texture.
		/// </summary>
		public static ProgramDefines GetTextureDefines(Texture texture)
		{
			if (texture == null) return ProgramDefines.NoTexture;
			ProgramDefines defines = ProgramDefines.None;
			if (texture.Format == SurfaceFormat.Alpha) defines |= ProgramDefines.AlphaTexture;
			else if (texture.Format == SurfaceFormat.Luminance) defines |= ProgramDefines.LuminanceTexture;
			if (texture.PremultipliedAlpha) defines |= ProgramDefines.PremultAlpha;
			return defines;
		}

		/// <summary>
		/// Adds the device capabilities the program needs to the list.
		/// </summary>
		public abstract void Capabilities(List<string> capsList);
		public abstract string VertexProgramName { get; }
		public abstract string FragmentProgramName { get; }
	}

	/// <summary>
	/// Makes the program variant of a program interface for the device.
	/// </summary>
	public interface IProgramFactory
	{
		AbstractProgram CreateProgram(IGraphicsDevice device, Type type, ulong defines);
	}

	public abstract class AbstractProgramFactory : IProgramFactory
	{
		public abstract AbstractProgram CreateProgram(IGraphicsDevice device, Type type, ulong defines);
	}

	/// <summary>
	/// Keeps one program a program interface and defines, made on first use.
	/// </summary>
	public class ProgramManager : Disposable
	{
		readonly IGraphicsDevice _device;
		readonly IProgramFactory _factory;
		readonly Dictionary<KeyValuePair<Type, ulong>, AbstractProgram> _programs = new Dictionary<KeyValuePair<Type, ulong>, AbstractProgram>();

		public ProgramManager(IGraphicsDevice device, IProgramFactory factory)
		{
			_device = device;
			_factory = factory;
		}

		public AbstractProgram GetResource<T>(ulong defines) where T : class
		{
			var key = new KeyValuePair<Type, ulong>(typeof(T), defines);
			AbstractProgram program;
			lock (_programs)
			{
				if (!_programs.TryGetValue(key, out program))
				{
					program = _factory.CreateProgram(_device, typeof(T), defines);
					_programs.Add(key, program);
				}
			}
			return program;
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			lock (_programs)
			{
				foreach (var p in _programs.Values)
					if (p != null) p.Dispose();
				_programs.Clear();
			}
		}
	}
}
