/*
 * Gathers the drawing resources shared by one graphics device. TextureManager caches single-colour
 * textures by description: the pixels are built on the calling thread, and the texture is created
 * through the loading thread environment when one is given. RenderSupport creates the state
 * managers and the program and texture caches from the platform. It then takes default sampler,
 * stencil, projection and rasterizer state from them and the current display mode, and builds the
 * batches last. Disposing it disposes the batches before the managers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Evtero.Graphics.Batching;
using Evtero.Graphics.Buffers;
using Evtero.Graphics.States;
using Evtero.Platform;

namespace Evtero.Graphics
{
	/// <summary>
	/// A texture of one colour.
	/// </summary>
	public struct TextureDescription : IEquatable<TextureDescription>
	{
		public Color Color;
		public Size Size;
		public bool Premultiplied;

		public bool Equals(TextureDescription o) { return Color == o.Color && Size == o.Size && Premultiplied == o.Premultiplied; }
		public override bool Equals(object obj) { return obj is TextureDescription && Equals((TextureDescription)obj); }
		/// <summary>
		/// Shifting the size hash keeps a size hash equal to the colour hash from cancelling it to
		/// zero.
		/// </summary>
		public override int GetHashCode() { return Color.GetHashCode() ^ (Size.GetHashCode() << 1) ^ (Premultiplied ? 1 : 0); }
	}

	/// <summary>
	/// Keeps one plain-colour texture a description, made on first use.
	/// </summary>
	public class TextureManager : Disposable
	{
		readonly IGraphicsDevice _device;
		readonly IThreadEnvironment _environment;
		readonly Dictionary<TextureDescription, Texture2D> _textures = new Dictionary<TextureDescription, Texture2D>();

		public TextureManager(IThreadEnvironment environment, IGraphicsDevice device)
		{
			_environment = environment;
			_device = device;
		}

		public Texture2D GetResource(TextureDescription description)
		{
			Texture2D texture;
			// The lock is held only for the lookup, so two callers can both miss and both build
			// the same texture; the second lock below settles which one is kept.
			lock (_textures)
			{
				if (_textures.TryGetValue(description, out texture)) return texture;
			}
			// Sizes of zero or less still give a 1x1 texture.
			int w = Math.Max(1, description.Size.Width), h = Math.Max(1, description.Size.Height);
			var color = description.Color;
			// Premultiplying uses integer division, so it rounds down: (200,100,50,128) becomes
			// (100,50,25,128), since 200*128/255 is 100.39.
			if (description.Premultiplied)
				color = new Color((byte)(color.R * color.A / 255), (byte)(color.G * color.A / 255), (byte)(color.B * color.A / 255), color.A);
			var pixels = new int[w * h];
			// R is in the low byte and A in the high byte of each int, and every pixel gets the
			// same packed value.
			int packed = color.R | (color.G << 8) | (color.B << 16) | (color.A << 24);
			for (int i = 0; i < pixels.Length; i++) pixels[i] = packed;
			// The array is pinned so the address passed to CreateTexture stays fixed. The pin is
			// freed when Marshal or create returns, so the data must have been read by then.
			var handle = GCHandle.Alloc(pixels, GCHandleType.Pinned);
			try
			{
				Action create = () => texture = _device.CreateTexture<Texture2D>(SurfaceFormat.Rgba8888, w, h, description.Premultiplied, handle.AddrOfPinnedObject());
				if (_environment != null) _environment.Marshal(create);
				else create();
			}
			finally
			{
				handle.Free();
			}
			lock (_textures)
			{
				Texture2D existing;
				// If another caller stored this description first, the texture just made is
				// disposed and the stored one is returned, so each description maps to one
				// texture.
				if (_textures.TryGetValue(description, out existing))
				{
					texture.Dispose();
					return existing;
				}
				_textures.Add(description, texture);
			}
			return texture;
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			lock (_textures)
			{
				// Textures handed out by GetResource are disposed here too, so callers must not
				// use them after this.
				foreach (var t in _textures.Values) t.Dispose();
				_textures.Clear();
			}
		}
	}

	/// <summary>
	/// What drawing needs, made once for the game's graphics device: state managers, programs,
	/// effects, the default states and the batches.
	/// </summary>
	public class RenderSupport : Disposable
	{
		public readonly IGraphicsDevice GraphicsDevice;
		public readonly ProgramManager ProgramManager;
		public readonly BlendStatesManager BlendStatesManager;
		public readonly StatesManager<SamplerState, SamplerDescription> SamplerStatesManager;
		public readonly StatesManager<StencilState, StencilDescription> StencilStatesManager;
		public readonly StatesManager<RasterizerState, RasterizerDescription> RasterizerStatesManager;
		public readonly RasterizerContextBuilder RasterizerContextBuilder;
		public readonly TextureManager TextureManager;
		public readonly EffectFactory EffectFactory;
		public readonly BatchStateManager BatchStateManager;
		public readonly QuadIndices QuadIndices;
		public readonly QuadBatch QuadBatch;
		public readonly MeshBatch MeshBatch;

		public readonly SamplerState DefaultSamplerState;
		public readonly StencilState DefaultStencilState;

		/// <summary>
		/// The projection drawing uses where no node sets one: the display in pixels, until the
		/// game sets its own coordinate system.
		/// </summary>
		public ProjectionState DefaultProjectionState;

		/// <summary>
		/// The viewport and scissor drawing uses where no node sets them.
		/// </summary>
		public RasterizerContext DefaultRasterizerContext;

		public RenderSupport(IPlatform platform)
		{
			GraphicsDevice = platform.GraphicsDevice;
			var environment = platform.LoadingThreadEnvironment;
			ProgramManager = new ProgramManager(GraphicsDevice, platform.ProgramFactory);
			BlendStatesManager = new BlendStatesManager(environment, GraphicsDevice);
			SamplerStatesManager = new StatesManager<SamplerState, SamplerDescription>(environment, GraphicsDevice, new SamplerDescriptionComparer());
			StencilStatesManager = new StatesManager<StencilState, StencilDescription>(environment, GraphicsDevice, new StencilDescriptionComparer());
			RasterizerStatesManager = new StatesManager<RasterizerState, RasterizerDescription>(environment, GraphicsDevice, new RasterizerDescriptionComparer());
			// The builder is given the rasterizer state manager, so that manager must exist first.
			RasterizerContextBuilder = new RasterizerContextBuilder(RasterizerStatesManager);
			TextureManager = new TextureManager(environment, GraphicsDevice);
			EffectFactory = new EffectFactory(this);

			DefaultSamplerState = SamplerStatesManager.GetResource(SamplerDescription.LinearClamp);
			DefaultStencilState = StencilStatesManager.GetResource(StencilDescription.Disabled);

			// The defaults follow the display mode at construction time; the public fields can be
			// replaced later.
			var mode = platform.GameView.CurrentDisplayMode;
			DefaultProjectionState = GraphicsDevice.CreateState<ProjectionState>(
				ProjectionDescription.TwoDimensional(new RectangleF(0, 0, mode.Width, mode.Height)));
			DefaultRasterizerContext = RasterizerContextBuilder.Build(new RasterizerContextDescription
			{
				ViewPort = new ViewPort(0, 0, mode.Width, mode.Height),
				ViewPortEnable = true
			});

			// BatchStateManager receives this while the constructor is still running. It comes
			// after the managers and defaults, because any field assigned later would still be
			// null if it read it.
			BatchStateManager = new BatchStateManager(this);
			QuadIndices = new QuadIndices(GraphicsDevice);
			QuadBatch = new QuadBatch(GraphicsDevice, BatchStateManager, QuadIndices);
			MeshBatch = new MeshBatch(GraphicsDevice, BatchStateManager);
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			// The batches are disposed before QuadIndices, which QuadBatch was given, and before
			// the managers that supply their states.
			QuadBatch.Dispose();
			MeshBatch.Dispose();
			QuadIndices.Dispose();
			TextureManager.Dispose();
			BlendStatesManager.Dispose();
			SamplerStatesManager.Dispose();
			StencilStatesManager.Dispose();
			RasterizerStatesManager.Dispose();
			ProgramManager.Dispose();
		}
	}
}
