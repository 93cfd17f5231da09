/*
 * Wraps the engine's textures, buffers and render states as OpenGL ES 2.0 objects. Textures and
 * buffers create their GL ids in their constructors, set them to zero when the context is lost,
 * and create them again when the context is ready. Dispose deletes only nonzero ids, and only when
 * disposing is true. Vertex and index buffers each own an OpenGlBuffer. It turns element counts
 * into bytes and maps memory either through the device's map-buffer-range extension or through an
 * unmanaged copy that is uploaded on unmap. The blend, stencil and sampler states hold no GL
 * object; each Apply call writes their description into GL state.
 */
using System;
using Evtero.Graphics;
using Evtero.Graphics.Buffers;
using Evtero.Graphics.States;
using Evtero.Graphics.VertexLayout;
using Evtero.Internal.OpenGL.Extensions;
using OpenTK.Graphics.ES20;

namespace Evtero.Internal.OpenGL
{
	/// <summary>
	/// A GL texture; a render target also has a frame buffer with the texture attached.
	/// </summary>
	public class OpenGlTexture2D : RenderTarget2D
	{
		/// <summary>
		/// Fixed at construction. Only a render target gets storage and a frame buffer in Create.
		/// </summary>
		readonly bool _renderTarget;
		/// <summary>
		/// Zero after a lost context until OnContextReady runs Create again. Dispose skips deleting
		/// zero ids.
		/// </summary>
		int _textureId;
		int _frameBufferId;

		public OpenGlTexture2D(IGraphicsDevice device, SurfaceFormat format, int width, int height, bool premultipliedAlpha, bool renderTarget)
			: base(device, format, width, height, premultipliedAlpha)
		{
			_renderTarget = renderTarget;
			// Runs after the base constructor, so the Format, Width and Height that Upload reads
			// are already set.
			Create();
		}

		public int TextureId { get { return _textureId; } }
		public int FrameBufferId { get { return _frameBufferId; } }

		/// <summary>
		/// A plain texture only gets an id here; it has no storage until its first SetData. A
		/// render target gets pixel-less storage, is attached as colour attachment 0 of a new frame
		/// buffer, and then frame buffer 0 is bound again so the default frame buffer stays
		/// current. The texture itself is left bound.
		/// </summary>
		void Create()
		{
			_textureId = GL.GenTexture();
			if (_renderTarget)
			{
				GL.BindTexture(TextureTarget.Texture2D, _textureId);
				Upload(IntPtr.Zero);
				_frameBufferId = GL.GenFramebuffer();
				GL.BindFramebuffer(FramebufferTarget.Framebuffer, _frameBufferId);
				GL.FramebufferTexture2D(FramebufferTarget.Framebuffer, FramebufferSlot.ColorAttachment0, TextureTarget.Texture2D, _textureId, 0);
				GL.BindFramebuffer(FramebufferTarget.Framebuffer, 0);
			}
		}

		/// <summary>
		/// Maps the engine format to GL format, type and bytes per pixel. Argb4444 and Rgba4444
		/// share one GL type, as do Argb1555 and Rgba5551. Any format not listed is uploaded as
		/// 4-byte RGBA.
		/// </summary>
		static void Formats(SurfaceFormat format, out PixelFormat pixelFormat, out PixelType pixelType, out int bytesPerPixel)
		{
			switch (format)
			{
				case SurfaceFormat.Rgb565: pixelFormat = PixelFormat.Rgb; pixelType = PixelType.UnsignedShort565; bytesPerPixel = 2; break;
				case SurfaceFormat.Rgba4444:
				case SurfaceFormat.Argb4444: pixelFormat = PixelFormat.Rgba; pixelType = PixelType.UnsignedShort4444; bytesPerPixel = 2; break;
				case SurfaceFormat.Rgba5551:
				case SurfaceFormat.Argb1555: pixelFormat = PixelFormat.Rgba; pixelType = PixelType.UnsignedShort5551; bytesPerPixel = 2; break;
				case SurfaceFormat.Alpha: pixelFormat = PixelFormat.Alpha; pixelType = PixelType.UnsignedByte; bytesPerPixel = 1; break;
				case SurfaceFormat.Luminance: pixelFormat = PixelFormat.Luminance; pixelType = PixelType.UnsignedByte; bytesPerPixel = 1; break;
				default: pixelFormat = PixelFormat.Rgba; pixelType = PixelType.UnsignedByte; bytesPerPixel = 4; break;
			}
		}

		void Upload(IntPtr data)
		{
			PixelFormat pixelFormat;
			PixelType pixelType;
			int bytesPerPixel;
			Formats(Format, out pixelFormat, out pixelType, out bytesPerPixel);
			// GL's unpack alignment defaults to 4, and rows of 1- or 2-byte pixels need not fill
			// whole 4-byte steps. For example, a 3-pixel-wide Rgb565 row is 6 bytes, but with
			// alignment 4 GL would step 8 bytes per row, so the alignment drops to 1.
			GL.PixelStore(PixelStoreParameter.UnpackAlignment, bytesPerPixel == 4 ? 4 : 1);
			// ES 2.0 needs the internal format to equal the pixel format, hence the cast. This
			// writes level 0 at the full Width by Height; a zero pointer allocates storage without
			// pixels.
			GL.TexImage2D(TextureTarget.Texture2D, 0, (PixelInternalFormat)pixelFormat, Width, Height, 0, pixelFormat, pixelType, data);
		}

		protected override void SetDataInternal(IntPtr ptr, int level)
		{
			// Bound first because Upload writes to whatever texture is currently bound.
			GL.BindTexture(TextureTarget.Texture2D, _textureId);
			Upload(ptr);
		}

		protected override void SetSubDataInternal(IntPtr ptr, int level, int xOffset, int yOffset, int width, int height)
		{
			PixelFormat pixelFormat;
			PixelType pixelType;
			int bytesPerPixel;
			Formats(Format, out pixelFormat, out pixelType, out bytesPerPixel);
			GL.BindTexture(TextureTarget.Texture2D, _textureId);
			// Same alignment rule as Upload; offsets and size are in pixels of the given level.
			GL.PixelStore(PixelStoreParameter.UnpackAlignment, bytesPerPixel == 4 ? 4 : 1);
			GL.TexSubImage2D(TextureTarget.Texture2D, level, xOffset, yOffset, width, height, pixelFormat, pixelType, ptr);
		}

		protected override void OnContextLost()
		{
			// The GL objects went away with the context, so the ids are dropped rather than
			// deleted.
			_textureId = 0;
			_frameBufferId = 0;
		}

		protected override void OnContextReady()
		{
			// Creates new ids. Earlier pixels are not uploaded again here, so a plain texture has
			// no storage until its next SetData.
			Create();
		}

		protected override void Dispose(bool disposing)
		{
			// With disposing false, as from a finalizer, no GL call is made and the ids are left
			// alone.
			if (disposing)
			{
				if (_frameBufferId != 0) GL.DeleteFramebuffer(_frameBufferId);
				if (_textureId != 0) GL.DeleteTexture(_textureId);
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// One GL buffer object as the vertex and index buffers keep it: created with its size and
	/// usage, written and mapped on its target, rebuilt after a lost context.
	/// </summary>
	sealed class OpenGlBuffer
	{
		readonly OpenGlAbstractGraphicsDevice _device;
		readonly BufferTarget _target;
		readonly int _size;
		readonly BufferUsage _usage;
		/// <summary>
		/// Unmanaged block of _size bytes used when GL mapping is unavailable. It is allocated on
		/// first need, reused by later maps, and freed only in Dispose.
		/// </summary>
		IntPtr _shadow;
		/// <summary>
		/// Records which path the last Map took, so that UnMap can finish the same way.
		/// </summary>
		bool _mappedShadow;

		public OpenGlBuffer(OpenGlAbstractGraphicsDevice device, BufferTarget target, int size, BufferUsage usage)
		{
			_device = device;
			_target = target;
			_size = size;
			_usage = usage;
			Create();
		}

		public int BufferId { get; private set; }

		/// <summary>
		/// Allocates _size bytes with no data under the usage hint and leaves the buffer bound.
		/// After a lost context this gives an empty buffer under a new id.
		/// </summary>
		public void Create()
		{
			BufferId = GL.GenBuffer();
			GL.BindBuffer(_target, BufferId);
			GL.BufferData(_target, new IntPtr(_size), IntPtr.Zero, Hint(_usage));
		}

		/// <summary>
		/// Any usage other than Dynamic or Stream is hinted as static.
		/// </summary>
		static BufferUsageHint Hint(BufferUsage usage)
		{
			switch (usage)
			{
				case BufferUsage.Dynamic: return BufferUsageHint.DynamicDraw;
				case BufferUsage.Stream: return BufferUsageHint.StreamDraw;
				default: return BufferUsageHint.StaticDraw;
			}
		}

		/// <summary>
		/// Offset and size are in bytes. Binding to the target is a side effect of the call.
		/// </summary>
		public void SetData(IntPtr data, int offset, int size)
		{
			GL.BindBuffer(_target, BufferId);
			GL.BufferSubData(_target, new IntPtr(offset), new IntPtr(size), data);
		}

		/// <summary>
		/// Maps the buffer through the device's map-buffer-range extension; without one the
		/// writes go to a copy that UnMap uploads.
		/// </summary>
		public IntPtr Map(BufferMapMode mode)
		{
			GL.BindBuffer(_target, BufferId);
			IGlMapBufferRange mapBufferRange = _device.Specific.MapBufferRange;
			if (mapBufferRange != null)
			{
				// GL_MAP_WRITE_BIT plus invalidate-buffer or unsynchronized.
				int access = 0x2 | (mode == BufferMapMode.WriteDiscard ? 0x8 : 0x20);
				// Always maps the whole buffer from byte 0, whatever the mode.
				var p = mapBufferRange.MapBufferRange((int)_target, 0, _size, access);
				_mappedShadow = false;
				// If the extension returns a zero pointer, the call falls through to the shadow
				// copy.
				if (p != IntPtr.Zero) return p;
			}
			if (_shadow == IntPtr.Zero) _shadow = System.Runtime.InteropServices.Marshal.AllocHGlobal(_size);
			_mappedShadow = true;
			return _shadow;
		}

		/// <summary>
		/// On the shadow path, all _size bytes are uploaded whatever was written. Otherwise the
		/// extension ends the mapping on the target without binding it again, so the target must
		/// still be bound to this buffer from Map.
		/// </summary>
		public void UnMap()
		{
			if (_mappedShadow) SetData(_shadow, 0, _size);
			else if (_device.Specific.MapBufferRange != null) _device.Specific.MapBufferRange.UnMapBuffer((int)_target);
		}

		/// <summary>
		/// Only the id is dropped. The shadow copy survives for later maps.
		/// </summary>
		public void ContextLost()
		{
			BufferId = 0;
		}

		public void Dispose(bool disposing)
		{
			if (disposing && BufferId != 0) GL.DeleteBuffer(BufferId);
			// The shadow is unmanaged memory, so it is freed whether or not disposing is true.
			if (_shadow != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(_shadow);
			_shadow = IntPtr.Zero;
		}
	}

	public class OpenGlVertexBuffer : VertexBuffer
	{
		readonly OpenGlBuffer _buffer;

		public OpenGlVertexBuffer(OpenGlAbstractGraphicsDevice device, int stride, int vertexCount, BufferUsage usage)
			: base(device, stride, vertexCount, usage)
		{
			// Size in bytes is Stride times ElementsCount; for example, 100 vertices of 32 bytes
			// give 3200 bytes. The base constructor has already set all three values.
			_buffer = new OpenGlBuffer(device, BufferTarget.ArrayBuffer, Stride * ElementsCount, BufferUsage);
		}

		public int BufferId { get { return _buffer.BufferId; } }

		/// <summary>
		/// Count is in vertices, and the write always starts at byte 0.
		/// </summary>
		protected override void SetDataInternal(IntPtr data, int count)
		{
			_buffer.SetData(data, 0, count * Stride);
		}

		protected override void SetSubDataInternal(IntPtr data, int offset, int count)
		{
			// Offset and count are in vertices. With a 20-byte stride, offset 10 and count 4 write
			// 80 bytes starting at byte 200.
			_buffer.SetData(data, offset * Stride, count * Stride);
		}

		protected override IntPtr MapInternal(BufferMapMode mapMode)
		{
			return _buffer.Map(mapMode);
		}

		protected override void UnMapInternal()
		{
			_buffer.UnMap();
		}

		protected override void OnContextLost()
		{
			_buffer.ContextLost();
		}

		protected override void OnContextReady()
		{
			_buffer.Create();
		}

		protected override void Dispose(bool disposing)
		{
			_buffer.Dispose(disposing);
			base.Dispose(disposing);
		}
	}

	public class OpenGlIndexBuffer : IndexBuffer
	{
		readonly OpenGlBuffer _buffer;

		public OpenGlIndexBuffer(OpenGlAbstractGraphicsDevice device, IndexSize size, int indexCount, BufferUsage usage)
			: base(device, size, indexCount, usage)
		{
			// Uses the element-array target, with byte size Stride times ElementsCount as for
			// vertices.
			_buffer = new OpenGlBuffer(device, BufferTarget.ElementArrayBuffer, Stride * ElementsCount, BufferUsage);
		}

		public int BufferId { get { return _buffer.BufferId; } }

		protected override void SetDataInternal(IntPtr data, int count)
		{
			_buffer.SetData(data, 0, count * Stride);
		}

		protected override void SetSubDataInternal(IntPtr data, int offset, int count)
		{
			// Offset and count are in indices, scaled by Stride into bytes.
			_buffer.SetData(data, offset * Stride, count * Stride);
		}

		protected override IntPtr MapInternal(BufferMapMode mapMode)
		{
			return _buffer.Map(mapMode);
		}

		protected override void UnMapInternal()
		{
			_buffer.UnMap();
		}

		protected override void OnContextLost()
		{
			_buffer.ContextLost();
		}

		protected override void OnContextReady()
		{
			_buffer.Create();
		}

		protected override void Dispose(bool disposing)
		{
			_buffer.Dispose(disposing);
			base.Dispose(disposing);
		}
	}

	public class OpenGlInputLayout : InputLayout
	{
		public OpenGlInputLayout(LayoutDescription description) : base(description)
		{
		}

		/// <summary>
		/// Nothing to free, since the layout holds no GL object.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
		}
	}

	public class OpenGlBlendState : BlendState
	{
		public OpenGlBlendState(IGraphicsDevice device, BlendDescription description) : base(device, description)
		{
		}

		/// <summary>
		/// Factors not listed map to One.
		/// </summary>
		static BlendingFactorSrc Src(BlendFactor f)
		{
			switch (f)
			{
				case BlendFactor.Zero: return BlendingFactorSrc.Zero;
				case BlendFactor.SourceAlpha: return BlendingFactorSrc.SrcAlpha;
				case BlendFactor.InverseSourceAlpha: return BlendingFactorSrc.OneMinusSrcAlpha;
				case BlendFactor.DestinationColor: return BlendingFactorSrc.DstColor;
				case BlendFactor.InverseDestinationColor: return BlendingFactorSrc.OneMinusDstColor;
				case BlendFactor.DestinationAlpha: return BlendingFactorSrc.DstAlpha;
				case BlendFactor.InverseDestinationAlpha: return BlendingFactorSrc.OneMinusDstAlpha;
				case BlendFactor.SourceColor: return BlendingFactorSrc.SrcColor;
				case BlendFactor.InverseSourceColor: return BlendingFactorSrc.OneMinusSrcColor;
				default: return BlendingFactorSrc.One;
			}
		}

		static BlendingFactorDest Dst(BlendFactor f)
		{
			// GL gives source and destination factors the same numeric values, so the source
			// mapping is reused through a cast.
			return (BlendingFactorDest)(int)Src(f);
		}

		/// <summary>
		/// Returns GL blend-equation values. Any function not listed gets 0x8006, which is
		/// GL_FUNC_ADD.
		/// </summary>
		static int Equation(BlendFunction f)
		{
			switch (f)
			{
				case BlendFunction.Subtract: return 0x800A;
				case BlendFunction.ReverseSubtract: return 0x800B;
				case BlendFunction.Min: return 0x8007;
				case BlendFunction.Max: return 0x8008;
				default: return 0x8006;
			}
		}

		/// <summary>
		/// Without a blend-equation extension only the factors change, and GL keeps its current
		/// equations. The colour mask is written whether blending is on or off.
		/// </summary>
		internal void Apply(IGlBlendEquation blendEquation)
		{
			var d = Description;
			if (d.Enable)
			{
				GL.Enable(EnableCap.Blend);
				GL.BlendFuncSeparate(Src(d.SourceBlendFactor), Dst(d.DestinationBlendFactor), Src(d.SourceAlphaBlendFactor), Dst(d.DestinationAlphaBlendFactor));
				if (blendEquation != null) blendEquation.BlendEquation(Equation(d.BlendFunction), Equation(d.BlendAlphaFunction));
			}
			else GL.Disable(EnableCap.Blend);
			GL.ColorMask((d.ColorWriteMask & ColorWriteMask.Red) != 0, (d.ColorWriteMask & ColorWriteMask.Green) != 0,
				(d.ColorWriteMask & ColorWriteMask.Blue) != 0, (d.ColorWriteMask & ColorWriteMask.Alpha) != 0);
		}

		/// <summary>
		/// No GL object is held, so a lost or restored context needs no work.
		/// </summary>
		protected override void OnContextLost() { }
		protected override void OnContextReady() { }
	}

	public class OpenGlStencilState : StencilState
	{
		public OpenGlStencilState(IGraphicsDevice device, StencilDescription description) : base(device, description)
		{
		}

		/// <summary>
		/// Operations not listed keep the stored value.
		/// </summary>
		static StencilOp Op(StencilOperation op)
		{
			switch (op)
			{
				case StencilOperation.Zero: return StencilOp.Zero;
				case StencilOperation.Replace: return StencilOp.Replace;
				case StencilOperation.Increment: return StencilOp.Incr;
				case StencilOperation.Decrement: return StencilOp.Decr;
				case StencilOperation.Invert: return StencilOp.Invert;
				case StencilOperation.IncrementWrap: return StencilOp.IncrWrap;
				case StencilOperation.DecrementWrap: return StencilOp.DecrWrap;
				default: return StencilOp.Keep;
			}
		}

		internal void Apply()
		{
			var d = Description;
			// A disabled test leaves GL's stencil function, operations and write mask as they
			// were.
			if (!d.Enable)
			{
				GL.Disable(EnableCap.StencilTest);
				return;
			}
			GL.Enable(EnableCap.StencilTest);
			// Relies on the Function values running in the same order as GL's comparison
			// functions, which start at 0x0200 (GL_NEVER); for example, a Function value of 2
			// gives 0x0202, GL_EQUAL. The unchecked casts keep the mask bits, so 0xFFFFFFFF
			// becomes -1.
			GL.StencilFunc((StencilFunction)(0x0200 + (int)d.Function), d.ReferenceValue, unchecked((int)d.Mask));
			GL.StencilOp(Op(d.Fail), Op(d.ZFail), Op(d.ZPass));
			GL.StencilMask(unchecked((int)d.WriteMask));
		}

		protected override void OnContextLost() { }
		protected override void OnContextReady() { }
	}

	public class OpenGlSamplerState : SamplerState
	{
		public OpenGlSamplerState(IGraphicsDevice device, SamplerDescription description) : base(device, description)
		{
		}

		/// <summary>
		/// Any mode other than Wrap or Mirror clamps to the edge.
		/// </summary>
		static int Wrap(TextureAddressMode mode)
		{
			switch (mode)
			{
				case TextureAddressMode.Wrap: return (int)TextureWrapMode.Repeat;
				case TextureAddressMode.Mirror: return (int)TextureWrapMode.MirroredRepeat;
				default: return (int)TextureWrapMode.ClampToEdge;
			}
		}

		/// <summary>
		/// Sets the filters and wrapping of the texture bound to the active unit.
		/// </summary>
		internal void Apply()
		{
			var d = Description;
			// Only Point gives nearest sampling; every other filter is linear, and no mipmap
			// filter is ever chosen.
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMinFilter, d.MinFilter == TextureFilter.Point ? (int)TextureMinFilter.Nearest : (int)TextureMinFilter.Linear);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureMagFilter, d.MagFilter == TextureFilter.Point ? (int)TextureMagFilter.Nearest : (int)TextureMagFilter.Linear);
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapS, Wrap(d.AddressModeU));
			GL.TexParameter(TextureTarget.Texture2D, TextureParameterName.TextureWrapT, Wrap(d.AddressModeV));
		}

		protected override void OnContextLost() { }
		protected override void OnContextReady() { }
	}

	public class OpenGlRasterizerState : RasterizerState
	{
		public OpenGlRasterizerState(IGraphicsDevice device, RasterizerDescription description) : base(device, description)
		{
		}

		protected override void OnContextLost() { }
		protected override void OnContextReady() { }
	}
}
