/*
 * Device state objects (blend, stencil, sampler, rasterizer) are each built from a value-type
 * description, and every description implements field-by-field equality and a hash so it can key a
 * dictionary. AbstractStatesManager uses such a dictionary to keep one state object per distinct
 * description, asking the device to create it on first request, through the thread environment
 * when one is given. RasterizerContextBuilder splits a rasterizer context description into the two
 * flags, which select a shared cached state, and the viewport and scissor, which travel with each
 * context. Disposing a manager disposes every cached state that is IDisposable.
 */
using System;
using System.Collections.Generic;

namespace Evtero.Graphics.States
{
	/// <summary>
	/// A state object of the device, made from its description.
	/// </summary>
	public abstract class GraphicsState<TDescription> : GraphicsObject
	{
		/// <summary>
		/// The description this state was created from; it equals the dictionary key the manager
		/// stored it under.
		/// </summary>
		public readonly TDescription Description;

		protected GraphicsState(IGraphicsDevice device, TDescription description)
			: base(device)
		{
			Description = description;
		}
	}

	public enum BlendFactor
	{
		Zero,
		One,
		SourceColor,
		InverseSourceColor,
		SourceAlpha,
		InverseSourceAlpha,
		DestinationColor,
		InverseDestinationColor,
		DestinationAlpha,
		InverseDestinationAlpha
	}

	public enum BlendFunction
	{
		Add,
		Subtract,
		ReverseSubtract,
		Min,
		Max
	}

	/// <summary>
	/// All is the four channel bits together (1|2|4|8 = 15).
	/// </summary>
	[Flags]
	public enum ColorWriteMask
	{
		None = 0,
		Red = 1,
		Green = 2,
		Blue = 4,
		Alpha = 8,
		All = 15
	}

	public struct BlendDescription : IEquatable<BlendDescription>
	{
		public bool Enable;
		public BlendFunction BlendFunction;
		public BlendFunction BlendAlphaFunction;
		public BlendFactor SourceBlendFactor;
		public BlendFactor SourceAlphaBlendFactor;
		public BlendFactor DestinationBlendFactor;
		public BlendFactor DestinationAlphaBlendFactor;
		public ColorWriteMask ColorWriteMask;

		/// <summary>
		/// Colour and alpha use the same factors and both use Add, so each preset below differs
		/// only in enable, source factor, destination factor and mask.
		/// </summary>
		static BlendDescription Make(bool enable, BlendFactor source, BlendFactor destination, ColorWriteMask mask)
		{
			return new BlendDescription
			{
				Enable = enable,
				BlendFunction = BlendFunction.Add,
				BlendAlphaFunction = BlendFunction.Add,
				SourceBlendFactor = source,
				SourceAlphaBlendFactor = source,
				DestinationBlendFactor = destination,
				DestinationAlphaBlendFactor = destination,
				ColorWriteMask = mask
			};
		}

		/// <summary>
		/// One/Zero makes the output equal the source colour. Opaque is the same value, so both
		/// compare equal and map to one cached state.
		/// </summary>
		public static readonly BlendDescription Disabled = Make(false, BlendFactor.One, BlendFactor.Zero, ColorWriteMask.All);
		public static readonly BlendDescription Opaque = Disabled;
		/// <summary>
		/// Same as Disabled but writes no colour channel.
		/// </summary>
		public static readonly BlendDescription DisabledWriteMaskNone = Make(false, BlendFactor.One, BlendFactor.Zero, ColorWriteMask.None);
		/// <summary>
		/// Blending of premultiplied-alpha colour.
		/// </summary>
		public static readonly BlendDescription AlphaBlend = Make(true, BlendFactor.One, BlendFactor.InverseSourceAlpha, ColorWriteMask.All);
		/// <summary>
		/// Source colour is scaled by its own alpha: result = src*srcAlpha + dst*(1-srcAlpha).
		/// </summary>
		public static readonly BlendDescription NonPremultAlphaBlend = Make(true, BlendFactor.SourceAlpha, BlendFactor.InverseSourceAlpha, ColorWriteMask.All);
		/// <summary>
		/// Result = src + dst; the non-premultiplied variant below scales src by its alpha first.
		/// </summary>
		public static readonly BlendDescription AdditiveBlend = Make(true, BlendFactor.One, BlendFactor.One, ColorWriteMask.All);
		public static readonly BlendDescription NonPremultAdditiveBlend = Make(true, BlendFactor.SourceAlpha, BlendFactor.One, ColorWriteMask.All);

		/// <summary>
		/// Compares all eight fields; a field added to the struct must be added here and in
		/// GetHashCode.
		/// </summary>
		public bool Equals(BlendDescription o)
		{
			return Enable == o.Enable && BlendFunction == o.BlendFunction && BlendAlphaFunction == o.BlendAlphaFunction &&
				SourceBlendFactor == o.SourceBlendFactor && SourceAlphaBlendFactor == o.SourceAlphaBlendFactor &&
				DestinationBlendFactor == o.DestinationBlendFactor && DestinationAlphaBlendFactor == o.DestinationAlphaBlendFactor &&
				ColorWriteMask == o.ColorWriteMask;
		}

		public override bool Equals(object obj) { return obj is BlendDescription && Equals((BlendDescription)obj); }

		public override int GetHashCode()
		{
			// Each field gets its own bit slot: functions (0–4) take 3 bits, factors (0–9) take 4,
			// the mask takes 4 from bit 23. Disabled hashes to (1<<7) ^ (1<<11) ^ (15<<23) =
			// 125831296.
			return (Enable ? 1 : 0) ^ ((int)BlendFunction << 1) ^ ((int)BlendAlphaFunction << 4) ^ ((int)SourceBlendFactor << 7) ^
				((int)SourceAlphaBlendFactor << 11) ^ ((int)DestinationBlendFactor << 15) ^ ((int)DestinationAlphaBlendFactor << 19) ^ ((int)ColorWriteMask << 23);
		}
	}

	/// <summary>
	/// Delegates to the struct's own Equals and GetHashCode; pass it to the manager for blend
	/// descriptions.
	/// </summary>
	public class BlendDescriptionComparer : IEqualityComparer<BlendDescription>
	{
		public bool Equals(BlendDescription x, BlendDescription y) { return x.Equals(y); }
		public int GetHashCode(BlendDescription obj) { return obj.GetHashCode(); }
	}

	public abstract class BlendState : GraphicsState<BlendDescription>
	{
		protected BlendState(IGraphicsDevice device, BlendDescription description) : base(device, description) { }
	}

	public enum CompareFunction
	{
		Never,
		Less,
		Equal,
		LessEqual,
		Greater,
		NotEqual,
		GreaterEqual,
		Always
	}

	public enum StencilOperation
	{
		Keep,
		Zero,
		Replace,
		Increment,
		Decrement,
		Invert,
		IncrementWrap,
		DecrementWrap
	}

	public struct StencilDescription : IEquatable<StencilDescription>
	{
		public bool Enable;
		public int ReferenceValue;
		public uint Mask;
		public uint WriteMask;
		public StencilOperation Fail;
		public StencilOperation ZFail;
		public StencilOperation ZPass;
		public CompareFunction Function;

		/// <summary>
		/// The unset fields stay at their defaults: ReferenceValue 0 and every operation Keep, the
		/// first enum value.
		/// </summary>
		public static readonly StencilDescription Disabled = new StencilDescription
		{
			Enable = false,
			Mask = uint.MaxValue,
			WriteMask = uint.MaxValue,
			Function = CompareFunction.Always
		};

		public bool Equals(StencilDescription o)
		{
			return Enable == o.Enable && ReferenceValue == o.ReferenceValue && Mask == o.Mask && WriteMask == o.WriteMask &&
				Fail == o.Fail && ZFail == o.ZFail && ZPass == o.ZPass && Function == o.Function;
		}

		public override bool Equals(object obj) { return obj is StencilDescription && Equals((StencilDescription)obj); }

		public override int GetHashCode()
		{
			// Here the slots overlap (Mask is unshifted, ReferenceValue is shifted by only 1), so
			// different descriptions can share a hash; Equals still tells them apart.
			return (Enable ? 1 : 0) ^ (ReferenceValue << 1) ^ (int)Mask ^ ((int)WriteMask << 3) ^ ((int)Fail << 5) ^ ((int)ZFail << 9) ^ ((int)ZPass << 13) ^ ((int)Function << 17);
		}
	}

	public class StencilDescriptionComparer : IEqualityComparer<StencilDescription>
	{
		public bool Equals(StencilDescription x, StencilDescription y) { return x.Equals(y); }
		public int GetHashCode(StencilDescription obj) { return obj.GetHashCode(); }
	}

	public abstract class StencilState : GraphicsState<StencilDescription>
	{
		protected StencilState(IGraphicsDevice device, StencilDescription description) : base(device, description) { }
	}

	public enum TextureFilter
	{
		Point,
		Linear
	}

	public enum TextureAddressMode
	{
		Clamp,
		Wrap,
		Mirror
	}

	public struct SamplerDescription : IEquatable<SamplerDescription>
	{
		public TextureFilter MinFilter;
		public TextureFilter MagFilter;
		public TextureAddressMode AddressModeU;
		public TextureAddressMode AddressModeV;

		public static readonly SamplerDescription LinearClamp = new SamplerDescription
		{
			MinFilter = TextureFilter.Linear,
			MagFilter = TextureFilter.Linear,
			AddressModeU = TextureAddressMode.Clamp,
			AddressModeV = TextureAddressMode.Clamp
		};

		public bool Equals(SamplerDescription o)
		{
			return MinFilter == o.MinFilter && MagFilter == o.MagFilter && AddressModeU == o.AddressModeU && AddressModeV == o.AddressModeV;
		}

		public override bool Equals(object obj) { return obj is SamplerDescription && Equals((SamplerDescription)obj); }
		/// <summary>
		/// Two bits per field is enough for enums of two or three values, so each combination gets
		/// its own hash.
		/// </summary>
		public override int GetHashCode() { return (int)MinFilter ^ ((int)MagFilter << 2) ^ ((int)AddressModeU << 4) ^ ((int)AddressModeV << 6); }
	}

	public class SamplerDescriptionComparer : IEqualityComparer<SamplerDescription>
	{
		public bool Equals(SamplerDescription x, SamplerDescription y) { return x.Equals(y); }
		public int GetHashCode(SamplerDescription obj) { return obj.GetHashCode(); }
	}

	public abstract class SamplerState : GraphicsState<SamplerDescription>
	{
		protected SamplerState(IGraphicsDevice device, SamplerDescription description) : base(device, description) { }
	}

	/// <summary>
	/// Whether the viewport and the scissor test apply.
	/// </summary>
	public struct RasterizerDescription : IEquatable<RasterizerDescription>
	{
		public bool ViewPortEnable;
		public bool ScissorTestEnable;

		public bool Equals(RasterizerDescription o) { return ViewPortEnable == o.ViewPortEnable && ScissorTestEnable == o.ScissorTestEnable; }
		public override bool Equals(object obj) { return obj is RasterizerDescription && Equals((RasterizerDescription)obj); }
		/// <summary>
		/// Yields 0–3, one value for each combination of the flags.
		/// </summary>
		public override int GetHashCode() { return (ViewPortEnable ? 1 : 0) | (ScissorTestEnable ? 2 : 0); }
	}

	public class RasterizerDescriptionComparer : IEqualityComparer<RasterizerDescription>
	{
		public bool Equals(RasterizerDescription x, RasterizerDescription y) { return x.Equals(y); }
		public int GetHashCode(RasterizerDescription obj) { return obj.GetHashCode(); }
	}

	public abstract class RasterizerState : GraphicsState<RasterizerDescription>
	{
		protected RasterizerState(IGraphicsDevice device, RasterizerDescription description) : base(device, description) { }
	}

	/// <summary>
	/// A rasterizer state with the viewport and scissor rectangle it applies.
	/// </summary>
	public struct RasterizerContextDescription : IEquatable<RasterizerContextDescription>
	{
		public ViewPort ViewPort;
		public bool ViewPortEnable;
		public Rectangle Scissor;
		public bool ScissorTestEnable;

		public bool Equals(RasterizerContextDescription o)
		{
			// The viewport is compared field by field on Left, Top, Width and Height; the scissor
			// uses the Rectangle == operator.
			return ViewPort.Left == o.ViewPort.Left && ViewPort.Top == o.ViewPort.Top && ViewPort.Width == o.ViewPort.Width &&
				ViewPort.Height == o.ViewPort.Height && ViewPortEnable == o.ViewPortEnable && Scissor == o.Scissor &&
				ScissorTestEnable == o.ScissorTestEnable;
		}

		public override bool Equals(object obj) { return obj is RasterizerContextDescription && Equals((RasterizerContextDescription)obj); }
		/// <summary>
		/// The two enable flags are left out of the hash, so descriptions that differ only in them
		/// collide; Equals separates them.
		/// </summary>
		public override int GetHashCode() { return ViewPort.Left ^ (ViewPort.Top << 4) ^ (ViewPort.Width << 8) ^ (ViewPort.Height << 16) ^ Scissor.GetHashCode(); }
	}

	public class RasterizerContext
	{
		public readonly RasterizerState State;
		public readonly ViewPort ViewPort;
		public readonly Rectangle Scissor;

		public RasterizerContext(RasterizerState state, ViewPort viewPort, Rectangle scissor)
		{
			State = state;
			ViewPort = viewPort;
			Scissor = scissor;
		}
	}

	/// <summary>
	/// Makes rasterizer contexts, sharing one state object a rasterizer description.
	/// </summary>
	public class RasterizerContextBuilder
	{
		readonly AbstractStatesManager<RasterizerState, RasterizerDescription> _states;

		/// <summary>
		/// The manager is where the shared rasterizer states live; builders given the same manager
		/// share them.
		/// </summary>
		public RasterizerContextBuilder(AbstractStatesManager<RasterizerState, RasterizerDescription> states)
		{
			_states = states;
		}

		public RasterizerContext Build(RasterizerContextDescription description)
		{
			// Only the two flags form the key. Two descriptions with different viewports but both
			// flags true therefore get the same RasterizerState, and their viewports differ only
			// in the returned contexts.
			var state = _states.GetResource(new RasterizerDescription
			{
				ViewPortEnable = description.ViewPortEnable,
				ScissorTestEnable = description.ScissorTestEnable
			});
			return new RasterizerContext(state, description.ViewPort, description.Scissor);
		}
	}

	/// <summary>
	/// A parallel projection of the given rectangle of world coordinates onto the target.
	/// </summary>
	public struct ProjectionDescription : IEquatable<ProjectionDescription>
	{
		public RectangleF ParallelProjection;

		/// <summary>
		/// Wraps the rectangle of world coordinates that the target shows.
		/// </summary>
		public static ProjectionDescription TwoDimensional(RectangleF rect)
		{
			return new ProjectionDescription { ParallelProjection = rect };
		}

		public bool Equals(ProjectionDescription o) { return ParallelProjection == o.ParallelProjection; }
		public override bool Equals(object obj) { return obj is ProjectionDescription && Equals((ProjectionDescription)obj); }
		public override int GetHashCode() { return ParallelProjection.GetHashCode(); }
	}

	public class ProjectionState
	{
		/// <summary>
		/// Plain data; unlike the other states it is not a device object and no manager caches it.
		/// </summary>
		public readonly ProjectionDescription Description;

		public ProjectionState(ProjectionDescription description)
		{
			Description = description;
		}
	}

	/// <summary>
	/// Keeps one state object a description, made on the graphics thread environment.
	/// </summary>
	public abstract class AbstractStatesManager<TState, TDescription> : Disposable where TState : class
	{
		/// <summary>
		/// Keyed with the comparer passed in; also the lock object for every access.
		/// </summary>
		readonly Dictionary<TDescription, TState> _states;
		readonly IThreadEnvironment _environment;
		protected readonly IGraphicsDevice Device;

		protected AbstractStatesManager(IThreadEnvironment environment, IGraphicsDevice device, IEqualityComparer<TDescription> comparer)
		{
			_environment = environment;
			Device = device;
			_states = new Dictionary<TDescription, TState>(comparer);
		}

		/// <summary>
		/// The first lookup returns an existing state under the lock. Creation happens outside the
		/// lock, so the lock is not held while the device works.
		/// </summary>
		public TState GetResource(TDescription description)
		{
			TState state;
			lock (_states)
			{
				if (_states.TryGetValue(description, out state)) return state;
			}
			// With an environment the creation runs through Marshal and the lambda writes the
			// captured local; without one the state is created on the calling thread.
			if (_environment != null) _environment.Marshal(() => state = Device.CreateState<TState>(description));
			else state = Device.CreateState<TState>(description);
			lock (_states)
			{
				TState existing;
				// Another caller may have stored a state for this description while this one was
				// being created; returning the stored one keeps one object per description for
				// every caller.
				if (_states.TryGetValue(description, out existing)) return existing;
				_states.Add(description, state);
			}
			return state;
		}

		/// <summary>
		/// Only on explicit disposal: states that implement IDisposable are disposed, and the
		/// dictionary is emptied, so a later GetResource would create a new state.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			lock (_states)
			{
				foreach (var s in _states.Values)
				{
					var d = s as IDisposable;
					if (d != null) d.Dispose();
				}
				_states.Clear();
			}
		}
	}

	/// <summary>
	/// Concrete manager; it adds nothing to the base, which does all the caching.
	/// </summary>
	public class StatesManager<TState, TDescription> : AbstractStatesManager<TState, TDescription> where TState : class
	{
		public StatesManager(IThreadEnvironment environment, IGraphicsDevice device, IEqualityComparer<TDescription> comparer)
			: base(environment, device, comparer)
		{
		}
	}
}
