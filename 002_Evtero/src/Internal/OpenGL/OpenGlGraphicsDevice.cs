/*
 * Keeps the engine's draw state (program, blend, stencil, rasterizer context, texture and sampler
 * slots, one vertex buffer and an index buffer) in plain fields and properties, and sends it to GL
 * only in Apply, which each draw call runs first. The constructor reads the extension list before
 * calling the subclass's GetDeviceSpecific, so the subclass can pick its extension wrappers and
 * attribute factory from it. SetRenderTarget binds a frame buffer at once and swaps
 * CurrentTargetView; Apply then takes viewport, scissor and projection from that view. A display
 * mode change rebuilds the screen view and empties the texture slots, and the end of each frame
 * resets the statistics.
 */
using System;
using Evtero.Graphics;
using Evtero.Graphics.Buffers;
using Evtero.Graphics.States;
using Evtero.Graphics.VertexLayout;
using Evtero.Internal.OpenGL.Extensions;
using Evtero.Platform;
using OpenTK.Graphics.ES20;

namespace Evtero.Internal.OpenGL
{
	/// <summary>
	/// A view with an OpenGL ES context: the device draws into it.
	/// </summary>
	public interface IOpenGlGameView : IGameView
	{
		/// <summary>
		/// Major version of the context: 2 or 3.
		/// </summary>
		int OpenGLContextClientVersion { get; }
	}

	/// <summary>
	/// What a device found out about its context: its info and the extensions it uses.
	/// </summary>
	public class GraphicsDeviceSpecific
	{
		/// <summary>
		/// Its MaxTextureUnit sets how many texture and sampler slots the device has.
		/// </summary>
		public GraphicsDeviceInfo Info;
		/// <summary>
		/// Null means no instancing; DrawIndexedInstancedPrimitives then issues one ordinary draw
		/// per instance.
		/// </summary>
		public IGlInstancedArrays InstancedArrays;
		public IGlMapBufferRange MapBufferRange;
		/// <summary>
		/// Handed to the blend state in Apply each draw; it may be null.
		/// </summary>
		public IGlBlendEquation BlendEquation;
		/// <summary>
		/// Apply calls this without a null check whenever a program is set, so GetDeviceSpecific
		/// must fill it.
		/// </summary>
		public IOpenGlVertexAttributeFactory VertexAttributeFactory;
	}

	/// <summary>
	/// Points the vertex attributes of a program at the bound vertex buffers.
	/// </summary>
	public interface IOpenGlVertexAttributeFactory
	{
		/// <summary>
		/// Called from Apply after the program is in use and the vertex buffer is bound, so element
		/// offsets are byte offsets into that buffer.
		/// </summary>
		void SetAttributes(LayoutDescription layout, OpenGlProgram program);
	}

	public class OpenGlVertexAttributeFactory : IOpenGlVertexAttributeFactory
	{
		public virtual void SetAttributes(LayoutDescription layout, OpenGlProgram program)
		{
			// Only the first stride is read, matching the device, which keeps a single vertex
			// buffer.
			int stride = layout.Strides[0];
			for (int i = 0; i < layout.Elements.Length; i++)
			{
				var element = layout.Elements[i];
				// A negative location skips the element, so layouts may carry data the program
				// does not read.
				int location = program.GetAttributeLocation(element.Usage);
				if (location < 0) continue;
				GL.EnableVertexAttribArray(location);
				// Color is four unsigned bytes normalized to 0..1; Float is one float, Vector3D
				// three; any other format is read as two floats. With stride 20 and offset 8,
				// vertex i reads from byte 8 + 20 * i.
				switch (element.Format)
				{
					case VertexFormat.Color:
						GL.VertexAttribPointer(location, 4, VertexAttribPointerType.UnsignedByte, true, stride, new IntPtr(element.Offset));
						break;
					case VertexFormat.Float:
						GL.VertexAttribPointer(location, 1, VertexAttribPointerType.Float, false, stride, new IntPtr(element.Offset));
						break;
					case VertexFormat.Vector3D:
						GL.VertexAttribPointer(location, 3, VertexAttribPointerType.Float, false, stride, new IntPtr(element.Offset));
						break;
					default:
						GL.VertexAttribPointer(location, 2, VertexAttribPointerType.Float, false, stride, new IntPtr(element.Offset));
						break;
				}
			}
		}
	}

	/// <summary>
	/// Attributes for instanced drawing: the same layout, with per-vertex step.
	/// </summary>
	public class OpenGlInstancedVertexAttributeFactory : OpenGlVertexAttributeFactory
	{
		readonly IGlInstancedArrays _instancedArrays;

		public OpenGlInstancedVertexAttributeFactory(IGlInstancedArrays instancedArrays)
		{
			_instancedArrays = instancedArrays;
		}

		/// <summary>
		/// Divisor 0 makes each attribute advance per vertex, so every instance reads the same
		/// vertex data.
		/// </summary>
		public override void SetAttributes(LayoutDescription layout, OpenGlProgram program)
		{
			base.SetAttributes(layout, program);
			for (int i = 0; i < layout.Elements.Length; i++)
			{
				int location = program.GetAttributeLocation(layout.Elements[i].Usage);
				if (location >= 0) _instancedArrays.VertexAttribDivisor(location, 0);
			}
		}
	}

	/// <summary>
	/// The OpenGL ES graphics device: states, textures, buffers and programs as GL objects, and
	/// draws applied to the view's frame buffer or to a render target.
	/// </summary>
	public abstract class OpenGlAbstractGraphicsDevice : IGraphicsDevice
	{
		protected readonly IOpenGlGameView GameView;
		protected readonly string[] Extensions;

		/// <summary>
		/// Built once in the constructor by the subclass; it is shared with the program through the
		/// Specific property.
		/// </summary>
		readonly GraphicsDeviceSpecific _specific;
		readonly FrameStatistic _statistic = new FrameStatistic();
		/// <summary>
		/// One slot per texture unit, indexed like TextureUnit.Texture0 + i in Apply.
		/// </summary>
		readonly Texture[] _textures;
		readonly SamplerState[] _samplerStates;
		/// <summary>
		/// Screen view on frame buffer 0, sized to the display mode; it is replaced on each display
		/// mode change.
		/// </summary>
		OpenGlFrameBufferView _frameBufferView;
		GraphicsDeviceStatus _status;
		/// <summary>
		/// Only one vertex buffer is kept; SetVertexBuffers drops every buffer after the first.
		/// </summary>
		VertexBuffer _vertexBuffer;
		IndexBuffer _indices;

		public event Action DeviceReady;
		public event Action DeviceLost;
		public event Action GraphicsContextualReady;
		public event Action GraphicsContextualLost;

		/// <summary>
		/// Needs a current GL context, since the first step queries GL. GetDeviceSpecific is a
		/// virtual call made from this constructor, so it runs before any subclass constructor
		/// body.
		/// </summary>
		protected OpenGlAbstractGraphicsDevice(IOpenGlGameView adapter, GraphicsDeviceCapabilities capabilities)
		{
			GameView = adapter;
			// A null extension string becomes empty, which splits to an empty array, so
			// CheckFormatSupport then reports no BGRA.
			var extensions = GL.GetString(StringName.Extensions) ?? string.Empty;
			Extensions = extensions.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			_specific = GetDeviceSpecific(capabilities);
			// At least one slot, even if the context reports zero texture units.
			int units = Math.Max(1, _specific.Info.MaxTextureUnit);
			_textures = new Texture[units];
			_samplerStates = new SamplerState[units];

			var mode = adapter.CurrentDisplayMode;
			_frameBufferView = new OpenGlFrameBufferView(0, mode.Width, mode.Height);
			CurrentTargetView = _frameBufferView;
			// Dispose removes both handlers again.
			adapter.DisplayModeChange += OnDisplayModeChange;
			adapter.EndFrame += OnEndFrame;

			_status = GraphicsDeviceStatus.Normal;
			if (DeviceReady != null) DeviceReady();
			if (GraphicsContextualReady != null) GraphicsContextualReady();
		}

		protected abstract GraphicsDeviceSpecific GetDeviceSpecific(GraphicsDeviceCapabilities useCapabilities);

		internal GraphicsDeviceSpecific Specific
		{
			get { return _specific; }
		}

		void OnDisplayModeChange(DisplayMode mode)
		{
			// Compared against the old view before it is replaced, so a bound render target stays
			// current and only the screen view follows the new size.
			bool current = CurrentTargetView == _frameBufferView;
			_frameBufferView = new OpenGlFrameBufferView(0, mode.Width, mode.Height);
			if (current) CurrentTargetView = _frameBufferView;
			// Also empties every texture slot.
			Reset();
		}

		void OnEndFrame()
		{
			_statistic.Reset();
		}

		public GraphicsDeviceStatus Status { get { return _status; } }
		public GraphicsDeviceInfo Info { get { return _specific.Info; } }
		public FrameStatistic FrameStatistic { get { return _statistic; } }
		public ITargetView CurrentTargetView { get; set; }
		public AbstractProgram Program { get; set; }
		public ProjectionState ProjectionState { get; set; }
		public BlendState BlendState { get; set; }
		public StencilState StencilState { get; set; }
		public RasterizerContext RasterizerContext { get; set; }
		public Texture[] Textures { get { return _textures; } }
		public SamplerState[] SamplerStates { get { return _samplerStates; } }

		public IndexBuffer Indices
		{
			get { return _indices; }
			set { _indices = value; }
		}

		/// <summary>
		/// BGRA needs one of two extensions; the 4444 and 1555 formats always report false; every
		/// other format reports true.
		/// </summary>
		public bool CheckFormatSupport(SurfaceFormat format)
		{
			switch (format)
			{
				case SurfaceFormat.Bgra8888:
					return Array.Exists(Extensions, e => e == "GL_EXT_texture_format_BGRA8888" || e == "GL_APPLE_texture_format_BGRA8888");
				case SurfaceFormat.Argb4444:
				case SurfaceFormat.Argb1555:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Dispatches on the exact type T; the description must be the matching description type or
		/// the cast throws. Any other T gives null.
		/// </summary>
		public T CreateState<T>(object description) where T : class
		{
			var type = typeof(T);
			if (type == typeof(BlendState)) return new OpenGlBlendState(this, (BlendDescription)description) as T;
			if (type == typeof(RasterizerState)) return new OpenGlRasterizerState(this, (RasterizerDescription)description) as T;
			if (type == typeof(StencilState)) return new OpenGlStencilState(this, (StencilDescription)description) as T;
			if (type == typeof(SamplerState)) return new OpenGlSamplerState(this, (SamplerDescription)description) as T;
			if (type == typeof(ProjectionState)) return new ProjectionState((ProjectionDescription)description) as T;
			return null;
		}

		/// <summary>
		/// Texture2D and RenderTarget2D both get a GL texture; the last argument false marks it as
		/// not a render target. Other types throw.
		/// </summary>
		public T CreateTexture<T>(SurfaceFormat format, int width, int height, bool premultipliedAlpha, IntPtr data) where T : Texture
		{
			if (typeof(T) == typeof(Texture2D) || typeof(T) == typeof(RenderTarget2D))
			{
				var texture = new OpenGlTexture2D(this, format, width, height, premultipliedAlpha, false);
				texture.SetData(data);
				return texture as T;
			}
			throw new NotSupportedException(typeof(T).Name);
		}

		public T CreateRenderTarget<T>(int width, int height, bool premultiplied) where T : Texture
		{
			return CreateRenderTarget<T>(SurfaceFormat.Rgba8888, width, height, premultiplied);
		}

		public T CreateRenderTarget<T>(SurfaceFormat format, int width, int height, bool premultiplied) where T : Texture
		{
			if (typeof(T) == typeof(RenderTarget2D) || typeof(T) == typeof(Texture2D))
			{
				// True asks for a render target texture; SetData with IntPtr.Zero allocates it
				// without contents.
				var texture = new OpenGlTexture2D(this, format, width, height, premultiplied, true);
				texture.SetData(IntPtr.Zero);
				return texture as T;
			}
			throw new NotSupportedException(typeof(T).Name);
		}

		public IndexBuffer CreateIndexBuffer(IndexSize size, int indexCount, BufferUsage usage)
		{
			return new OpenGlIndexBuffer(this, size, indexCount, usage);
		}

		public VertexBuffer CreateVertexBuffer(int stride, int vertexCount, BufferUsage usage)
		{
			return new OpenGlVertexBuffer(this, stride, vertexCount, usage);
		}

		/// <summary>
		/// The layout holds only the description; attributes are bound per draw in Apply, against
		/// the program current then.
		/// </summary>
		public InputLayout CreateInputLayout(LayoutDescription description, AbstractProgram program)
		{
			return new OpenGlInputLayout(description);
		}

		/// <summary>
		/// Draws into the render target from now on; null draws to the view again.
		/// </summary>
		public void SetRenderTarget(RenderTarget2D renderTarget)
		{
			// Anything that is not a GL texture, null included, sends drawing back to the screen.
			// The frame buffer is bound now, while the other state waits for Apply.
			var target = renderTarget as OpenGlTexture2D;
			if (target == null)
			{
				GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
				CurrentTargetView = _frameBufferView;
			}
			else
			{
				GL.BindFramebuffer(FramebufferTarget.Framebuffer, target.FrameBufferId);
				CurrentTargetView = new OpenGlRenderTargetView(target.FrameBufferId, target.Width, target.Height);
			}
		}

		/// <summary>
		/// Clears only texture slots; samplers, buffers, program and states stay set.
		/// </summary>
		public void Reset()
		{
			for (int i = 0; i < _textures.Length; i++) _textures[i] = null;
		}

		public void SetVertexBuffer(VertexBuffer buffer)
		{
			_vertexBuffer = buffer;
		}

		public void SetVertexBuffers(params VertexBuffer[] buffer)
		{
			// Null or empty clears the vertex buffer.
			_vertexBuffer = buffer != null && buffer.Length > 0 ? buffer[0] : null;
		}

		public void Clear(Color color)
		{
			Clear(ClearPlane.Color, color, 0, 0);
		}

		/// <summary>
		/// Runs without Apply, so it clears whatever frame buffer is bound, within the scissor left
		/// enabled by the last draw, if any. Color bytes map to 0..1, for example R = 128 gives
		/// about 0.502. No planes gives GL.Clear an empty mask.
		/// </summary>
		public void Clear(ClearPlane plane, Color color, float depth, int stencil)
		{
			ClearBufferMask mask = 0;
			if ((plane & ClearPlane.Color) != 0)
			{
				GL.ClearColor(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f);
				mask |= ClearBufferMask.ColorBufferBit;
			}
			if ((plane & ClearPlane.Depth) != 0)
			{
				GL.ClearDepth(depth);
				mask |= ClearBufferMask.DepthBufferBit;
			}
			if ((plane & ClearPlane.Stencil) != 0)
			{
				GL.ClearStencil(stencil);
				mask |= ClearBufferMask.StencilBufferBit;
			}
			GL.Clear(mask);
		}

		static BeginMode Mode(PrimitiveType type)
		{
			switch (type)
			{
				case PrimitiveType.TriangleStrip: return BeginMode.TriangleStrip;
				case PrimitiveType.LineList: return BeginMode.Lines;
				case PrimitiveType.LineStrip: return BeginMode.LineStrip;
				case PrimitiveType.PointList: return BeginMode.Points;
				// Triangle lists and any other type draw as triangles.
				default: return BeginMode.Triangles;
			}
		}

		/// <summary>
		/// Turns a primitive count into a vertex or index count: 10 triangles in a strip need 12,
		/// in a list 30; 10 lines need 20 as a list, 11 as a strip.
		/// </summary>
		static int VertexCount(PrimitiveType type, int primitiveCount)
		{
			switch (type)
			{
				case PrimitiveType.TriangleStrip: return primitiveCount + 2;
				case PrimitiveType.LineList: return primitiveCount * 2;
				case PrimitiveType.LineStrip: return primitiveCount + 1;
				case PrimitiveType.PointList: return primitiveCount;
				default: return primitiveCount * 3;
			}
		}

		/// <summary>
		/// Sets the states, textures, program and vertex attributes for a draw.
		/// </summary>
		void Apply(LayoutDescription description)
		{
			// CurrentTargetView has a public setter, but anything other than a GL target view
			// makes this cast throw.
			var view = (OpenGlAbstractTargetView)CurrentTargetView;

			var blend = BlendState as OpenGlBlendState;
			// A null blend or stencil state sends nothing, so GL keeps whatever the last draw set.
			if (blend != null) blend.Apply(_specific.BlendEquation);
			var stencil = StencilState as OpenGlStencilState;
			if (stencil != null) stencil.Apply();

			var context = RasterizerContext;
			if (context != null)
			{
				// Without ViewPortEnable the viewport covers the whole target. ConvertViewPort
				// already returns GL coordinates, so Left and Top pass as x and y.
				var vp = context.State.Description.ViewPortEnable ? view.ConvertViewPort(context.ViewPort)
					: new OpenTK.Math.Rectangle(0, 0, view.Width, view.Height);
				GL.Viewport(vp.Left, vp.Top, vp.Width, vp.Height);
				if (context.State.Description.ScissorTestEnable)
				{
					OpenTK.Math.Rectangle s = view.ConvertScissor(context.Scissor);
					GL.Enable(EnableCap.ScissorTest);
					GL.Scissor(s.Left, s.Top, s.Width, s.Height);
				}
				else GL.Disable(EnableCap.ScissorTest);
			}
			else
			{
				GL.Viewport(0, 0, view.Width, view.Height);
				GL.Disable(EnableCap.ScissorTest);
			}

			// Empty slots are skipped and leave their unit's previous binding. ES 2.0 has no
			// sampler objects, so each sampler is applied while its texture is bound on the active
			// unit.
			for (int i = 0; i < _textures.Length; i++)
			{
				var texture = _textures[i] as OpenGlTexture2D;
				if (texture == null) continue;
				GL.ActiveTexture(TextureUnit.Texture0 + i);
				GL.BindTexture(TextureTarget.Texture2D, texture.TextureId);
				var sampler = _samplerStates[i] as OpenGlSamplerState;
				if (sampler != null) sampler.Apply();
			}

			// Buffers are bound before SetAttributes because VertexAttribPointer records the
			// ArrayBuffer bound when it is called.
			var vertexBuffer = _vertexBuffer as OpenGlVertexBuffer;
			if (vertexBuffer != null) GL.BindBuffer(BufferTarget.ArrayBuffer, vertexBuffer.BufferId);
			var indices = _indices as OpenGlIndexBuffer;
			if (indices != null) GL.BindBuffer(BufferTarget.ElementArrayBuffer, indices.BufferId);

			var program = Program as OpenGlProgram;
			if (program != null)
			{
				program.Use();
				// The projection needs the view for its size and VerticalScale; with no program,
				// no projection or attributes are set.
				program.SetProjection(ProjectionState, view);
				_specific.VertexAttributeFactory.SetAttributes(description, program);
			}
		}

		public void DrawPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startVertex, int primitiveCount)
		{
			Apply(description);
			GL.DrawArrays(Mode(primitiveType), startVertex, VertexCount(primitiveType, primitiveCount));
		}

		public void DrawIndexedPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startIndex, int primitiveCount)
		{
			Apply(description);
			// The IndexSize value serves as the byte width of one index; with no index buffer,
			// 16-bit indices are assumed. startIndex 6 with 2-byte indices starts at byte 12.
			int size = _indices != null ? (int)_indices.IndexSize : 2;
			GL.DrawElements(Mode(primitiveType), VertexCount(primitiveType, primitiveCount),
				size == 4 ? DrawElementsType.UnsignedInt : DrawElementsType.UnsignedShort, new IntPtr(startIndex * size));
		}

		public void DrawIndexedInstancedPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startIndex,
			int primitiveCountPerInstance, int instanceCount)
		{
			// Without the extension, each instance repeats the same indexed draw, running Apply
			// every time; zero instances draws nothing.
			if (_specific.InstancedArrays == null)
			{
				for (int i = 0; i < instanceCount; i++) DrawIndexedPrimitives(primitiveType, description, startIndex, primitiveCountPerInstance);
				return;
			}
			Apply(description);
			int size = _indices != null ? (int)_indices.IndexSize : 2;
			_specific.InstancedArrays.DrawElementsInstanced((int)Mode(primitiveType), VertexCount(primitiveType, primitiveCountPerInstance),
				size == 4 ? (int)DrawElementsType.UnsignedInt : (int)DrawElementsType.UnsignedShort, new IntPtr(startIndex * size), instanceCount);
		}

		/// <summary>
		/// Only unhooks from the view and raises the loss events; GL objects are left to their
		/// owners.
		/// </summary>
		public virtual void Dispose()
		{
			GameView.DisplayModeChange -= OnDisplayModeChange;
			GameView.EndFrame -= OnEndFrame;
			_status = GraphicsDeviceStatus.Lost;
			if (GraphicsContextualLost != null) GraphicsContextualLost();
			if (DeviceLost != null) DeviceLost();
		}
	}
}
