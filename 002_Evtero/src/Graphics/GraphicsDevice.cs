using System;
using Evtero.Graphics.Buffers;
using Evtero.Graphics.States;
using Evtero.Graphics.VertexLayout;

namespace Evtero.Graphics
{
	/// <summary>
	/// The GPU as the engine draws through it: states, textures, buffers, programs and draw calls.
	/// </summary>
	public interface IGraphicsDevice : IDisposable
	{
		event Action DeviceReady;
		event Action DeviceLost;
		event Action GraphicsContextualReady;
		event Action GraphicsContextualLost;

		GraphicsDeviceStatus Status { get; }
		GraphicsDeviceInfo Info { get; }
		FrameStatistic FrameStatistic { get; }

		ITargetView CurrentTargetView { get; set; }
		AbstractProgram Program { get; set; }
		ProjectionState ProjectionState { get; set; }
		BlendState BlendState { get; set; }
		StencilState StencilState { get; set; }
		RasterizerContext RasterizerContext { get; set; }
		Texture[] Textures { get; }
		SamplerState[] SamplerStates { get; }
		IndexBuffer Indices { get; set; }

		bool CheckFormatSupport(SurfaceFormat format);
		/// <summary>
		/// A state object of type T (BlendState, RasterizerState, StencilState, SamplerState,
		/// ProjectionState) made from its description.
		/// </summary>
		T CreateState<T>(object description) where T : class;
		T CreateTexture<T>(SurfaceFormat format, int width, int height, bool premultipliedAlpha, IntPtr data) where T : Texture;
		T CreateRenderTarget<T>(int width, int height, bool premultiplied) where T : Texture;
		T CreateRenderTarget<T>(SurfaceFormat format, int width, int height, bool premultiplied) where T : Texture;
		IndexBuffer CreateIndexBuffer(IndexSize size, int indexCount, BufferUsage usage);
		VertexBuffer CreateVertexBuffer(int stride, int vertexCount, BufferUsage usage);
		InputLayout CreateInputLayout(LayoutDescription description, AbstractProgram program);
		void SetRenderTarget(RenderTarget2D renderTarget);
		void Reset();
		void SetVertexBuffer(VertexBuffer buffer);
		void SetVertexBuffers(params VertexBuffer[] buffer);
		void Clear(Color color);
		void Clear(ClearPlane plane, Color color, float depth, int stencil);
		void DrawPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startVertex, int primitiveCount);
		void DrawIndexedPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startIndex, int primitiveCount);
		void DrawIndexedInstancedPrimitives(PrimitiveType primitiveType, LayoutDescription description, int startIndex, int primitiveCountPerInstance, int instanceCount);
	}

	public static class GraphicsDeviceExtension
	{
		/// <summary>
		/// An empty texture, its data set later.
		/// </summary>
		public static T CreateTexture<T>(this IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha) where T : Texture
		{
			return device.CreateTexture<T>(format, width, height, premultipliedAlpha, IntPtr.Zero);
		}
	}

	public enum GraphicsDeviceStatus
	{
		Normal,
		Lost
	}

	[Flags]
	public enum GraphicsDeviceCapabilities
	{
		None = 0,
		MapBufferRange = 1 << 0,
		Instancing = 1 << 1,
		VertexArrayObject = 1 << 2,
		Pbo = 1 << 3,
		BlendMinMax = 1 << 4
	}

	/// <summary>
	/// What the device is and can do.
	/// </summary>
	public class GraphicsDeviceInfo
	{
		public RenderingApi RenderingApi;
		public string GpuName = string.Empty;
		public string Version = string.Empty;
		public int MaxTextureUnit;
		public int MaxTextureSize;
		public GraphicsDeviceCapabilities Capabilities;
	}

	/// <summary>
	/// Counters of the frame being drawn.
	/// </summary>
	public class FrameStatistic
	{
		public int Batches;
		public int Vertices;
		public int Overdraw;

		public void Reset()
		{
			Batches = 0;
			Vertices = 0;
			Overdraw = 0;
		}
	}

	public enum SurfaceFormat
	{
		Rgba8888,
		Bgra8888,
		Rgb565,
		Rgba4444,
		Argb4444,
		Rgba5551,
		Argb1555,
		Alpha,
		Luminance
	}

	public enum BufferUsage
	{
		Static,
		Dynamic,
		Stream
	}

	public enum BufferMapMode
	{
		WriteDiscard,
		WriteNoOverwrite
	}

	/// <summary>
	/// Bytes an index takes.
	/// </summary>
	public enum IndexSize
	{
		UnsignedShort = 2,
		UnsignedInt = 4
	}

	public enum PrimitiveType
	{
		TriangleList,
		TriangleStrip,
		LineList,
		LineStrip,
		PointList
	}

	[Flags]
	public enum ClearPlane
	{
		Color = 1,
		Depth = 2,
		Stencil = 4
	}

	/// <summary>
	/// How the vertex colour combines with the texture colour.
	/// </summary>
	public enum TextureFunction
	{
		Replace = 0,
		Modulate = 1,
		Add = 2,
		Combine = 3
	}

	/// <summary>
	/// A pixel rectangle of the render target.
	/// </summary>
	public struct ViewPort
	{
		public int Left;
		public int Top;
		public int Width;
		public int Height;

		public ViewPort(int left, int top, int width, int height)
		{
			Left = left;
			Top = top;
			Width = width;
			Height = height;
		}

		/// <summary>
		/// The viewport inside the given pixel area that shows the world rectangle rect: the
		/// whole area when stretched, or the largest centred part of rect's aspect ratio.
		/// </summary>
		public static ViewPort CreateViewPort(int left, int top, int width, int height, RectangleF rect, AspectMode mode)
		{
			if (mode == AspectMode.STRETCH || rect.Width <= 0 || rect.Height <= 0 || width <= 0 || height <= 0)
				return new ViewPort(left, top, width, height);

			float scale = System.Math.Min(width / rect.Width, height / rect.Height);
			int w = (int)System.Math.Round(rect.Width * scale);
			int h = (int)System.Math.Round(rect.Height * scale);
			return new ViewPort(left + (width - w) / 2, top + (height - h) / 2, w, h);
		}
	}

	/// <summary>
	/// How a world rectangle fills a viewport.
	/// </summary>
	public enum AspectMode
	{
		STRETCH,
		KEEP_PROPORTION
	}

	/// <summary>
	/// Size of a render target.
	/// </summary>
	public struct TargetDescription
	{
		public int Width;
		public int Height;

		public TargetDescription(int width, int height)
		{
			Width = width;
			Height = height;
		}
	}

	/// <summary>
	/// Where the device draws: the screen's frame buffer or a render target.
	/// </summary>
	public interface ITargetView
	{
		TargetDescription Description { get; }
	}

	/// <summary>
	/// A vertex layout bound to a program.
	/// </summary>
	public abstract class InputLayout : Disposable
	{
		public readonly LayoutDescription Description;

		protected InputLayout(LayoutDescription description)
		{
			Description = description;
		}
	}

	/// <summary>
	/// Something that lives in the graphics context: it is told when the context is lost and
	/// when it is ready again, so it can recreate its GPU side.
	/// </summary>
	public abstract class GraphicsObject : Disposable
	{
		protected readonly IGraphicsDevice GraphicsDevice;

		protected GraphicsObject(IGraphicsDevice device)
		{
			GraphicsDevice = device;
			if (device != null)
			{
				device.GraphicsContextualLost += ContextLost;
				device.GraphicsContextualReady += ContextReady;
			}
		}

		public IGraphicsDevice Device
		{
			get { return GraphicsDevice; }
		}

		public void ContextLost()
		{
			OnContextLost();
		}

		public void ContextReady()
		{
			OnContextReady();
		}

		protected abstract void OnContextLost();
		protected abstract void OnContextReady();

		protected override void Dispose(bool disposing)
		{
			if (disposing && GraphicsDevice != null)
			{
				GraphicsDevice.GraphicsContextualLost -= ContextLost;
				GraphicsDevice.GraphicsContextualReady -= ContextReady;
			}
		}
	}

	public abstract class Texture : GraphicsObject
	{
		public readonly SurfaceFormat Format;
		public readonly bool PremultipliedAlpha;

		protected Texture(IGraphicsDevice device, SurfaceFormat format, bool premultipliedAlpha)
			: base(device)
		{
			Format = format;
			PremultipliedAlpha = premultipliedAlpha;
		}
	}

	/// <summary>
	/// A 2D texture; InverseWidth and InverseHeight turn pixel coordinates into texture ones.
	/// </summary>
	public abstract class Texture2D : Texture
	{
		public readonly int Width;
		public readonly int Height;
		public readonly float InverseWidth;
		public readonly float InverseHeight;

		protected Texture2D(IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha)
			: base(device, format, premultipliedAlpha)
		{
			Width = width;
			Height = height;
			InverseWidth = width > 0 ? 1f / width : 0f;
			InverseHeight = height > 0 ? 1f / height : 0f;
		}

		public Size Size
		{
			get { return new Size(Width, Height); }
		}

		/// <summary>
		/// Replaces the whole image (level 0) with the pixels at data.
		/// </summary>
		public void SetData(IntPtr data)
		{
			SetDataInternal(data, 0);
		}

		public void SetData(IntPtr data, int level)
		{
			SetDataInternal(data, level);
		}

		/// <summary>
		/// Replaces the given rectangle of the image with the pixels at data.
		/// </summary>
		public void SetSubData(IntPtr data, int xOffset, int yOffset, int width, int height)
		{
			SetSubDataInternal(data, 0, xOffset, yOffset, width, height);
		}

		protected abstract void SetDataInternal(IntPtr ptr, int level);
		protected abstract void SetSubDataInternal(IntPtr ptr, int level, int xOffset, int yOffset, int width, int height);
	}

	/// <summary>
	/// A texture that can be drawn into.
	/// </summary>
	public abstract class RenderTarget2D : Texture2D
	{
		protected RenderTarget2D(IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha)
			: base(device, format, width, height, premultipliedAlpha)
		{
		}
	}
}
