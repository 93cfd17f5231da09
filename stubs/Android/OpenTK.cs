// Stand-in for OpenTK on Android: GL ES 1.1/2.0/3.0 (the functions do nothing; a query answers as a small ES 2.0 GPU
// would), OpenTK.Math.Rectangle, and the Android game view, whose
// frames the host drives (Run, then RunFrame per frame). Nothing is rendered.
using System;

namespace OpenTK
{
	public class FrameEventArgs : EventArgs
	{
		public FrameEventArgs(double elapsedTime)
		{
			Time = elapsedTime;
		}

		public double Time { get; private set; }
	}
}

namespace OpenTK.Math
{
	public struct Rectangle
	{
		public Rectangle(int x, int y, int width, int height)
		{
			Left = x;
			Top = y;
			Width = width;
			Height = height;
		}

		public int Left;
		public int Top;
		public int Width;
		public int Height;
	}
}

namespace OpenTK.Graphics
{
	public enum GLVersion
	{
		ES1 = 1,
		ES2 = 2,
		ES3 = 3
	}
}

namespace OpenTK.Graphics.ES11
{
	public static class GL
	{
	}
}

namespace OpenTK.Graphics.ES11.Compatibility
{
	public static class GL
	{
	}
}

namespace OpenTK.Graphics.ES20
{
	public enum All
	{
		Count
	}

	public enum BlendEquationMode
	{
		FuncAdd = 0x8006
	}

	public enum StringName
	{
		Extensions = 0x1F03,
		Renderer = 0x1F01,
		Vendor = 0x1F00,
		Version = 0x1F02
	}

	public enum GetPName
	{
		MaxTextureSize = 0x0D33,
		MaxTextureImageUnits = 0x8872
	}


	public enum BeginMode { Points = 0, Lines = 1, LineStrip = 3, Triangles = 4, TriangleStrip = 5 }

	public enum BlendingFactorSrc
	{
		Zero = 0, One = 1, SrcColor = 0x0300, OneMinusSrcColor = 0x0301, SrcAlpha = 0x0302, OneMinusSrcAlpha = 0x0303,
		DstAlpha = 0x0304, OneMinusDstAlpha = 0x0305, DstColor = 0x0306, OneMinusDstColor = 0x0307
	}

	public enum BlendingFactorDest
	{
		Zero = 0, One = 1, SrcColor = 0x0300, OneMinusSrcColor = 0x0301, SrcAlpha = 0x0302, OneMinusSrcAlpha = 0x0303,
		DstAlpha = 0x0304, OneMinusDstAlpha = 0x0305, DstColor = 0x0306, OneMinusDstColor = 0x0307
	}

	public enum BufferTarget { ArrayBuffer = 0x8892, ElementArrayBuffer = 0x8893 }

	public enum BufferUsageHint { StreamDraw = 0x88E0, StaticDraw = 0x88E4, DynamicDraw = 0x88E8 }

	[Flags]
	public enum ClearBufferMask { DepthBufferBit = 0x0100, StencilBufferBit = 0x0400, ColorBufferBit = 0x4000 }

	public enum DrawElementsType { UnsignedShort = 0x1403, UnsignedInt = 0x1405 }

	public enum EnableCap { Blend = 0x0BE2, StencilTest = 0x0B90, ScissorTest = 0x0C11 }

	public enum FramebufferSlot { ColorAttachment0 = 0x8CE0 }

	public enum FramebufferTarget { Framebuffer = 0x8D40 }

	public enum PixelFormat { Alpha = 0x1906, Rgb = 0x1907, Rgba = 0x1908, Luminance = 0x1909 }

	public enum PixelInternalFormat { Alpha = 0x1906, Rgb = 0x1907, Rgba = 0x1908, Luminance = 0x1909 }

	public enum PixelStoreParameter { UnpackAlignment = 0x0CF5 }

	public enum PixelType
	{
		UnsignedByte = 0x1401, UnsignedShort4444 = 0x8033, UnsignedShort5551 = 0x8034, UnsignedShort565 = 0x8363
	}

	public enum ProgramParameter { LinkStatus = 0x8B82 }

	public enum ShaderParameter { CompileStatus = 0x8B81 }

	public enum ShaderType { FragmentShader = 0x8B30, VertexShader = 0x8B31 }

	public enum StencilFunction
	{
		Never = 0x0200, Less = 0x0201, Equal = 0x0202, Lequal = 0x0203, Greater = 0x0204, Notequal = 0x0205,
		Gequal = 0x0206, Always = 0x0207
	}

	public enum StencilOp
	{
		Zero = 0, Invert = 0x150A, Keep = 0x1E00, Replace = 0x1E01, Incr = 0x1E02, Decr = 0x1E03,
		IncrWrap = 0x8507, DecrWrap = 0x8508
	}

	public enum TextureMagFilter { Nearest = 0x2600, Linear = 0x2601 }

	public enum TextureMinFilter { Nearest = 0x2600, Linear = 0x2601 }

	public enum TextureParameterName
	{
		TextureMagFilter = 0x2800, TextureMinFilter = 0x2801, TextureWrapS = 0x2802, TextureWrapT = 0x2803
	}

	public enum TextureTarget { Texture2D = 0x0DE1 }

	public enum TextureUnit { Texture0 = 0x84C0 }

	public enum TextureWrapMode { Repeat = 0x2901, ClampToEdge = 0x812F, MirroredRepeat = 0x8370 }

	public enum VertexAttribPointerType { UnsignedByte = 0x1401, Float = 0x1406 }

	public static class GL
	{

		// Object names count up from 1; shaders compile and programs link; a uniform is found.
		static int _lastName;

		/// <summary>
		/// One counter serves shaders, programs, buffers, framebuffers and textures alike, so no
		/// two objects of any kind share a number; a GL driver keeps buffer and texture names in
		/// separate spaces and may give the same number to both.
		/// </summary>
		static int NewName() { return ++_lastName; }

		public static void ActiveTexture(TextureUnit texture) { }
		public static void AttachShader(int program, int shader) { }
		public static void BindAttribLocation(int program, int index, string name) { }
		public static void BindBuffer(BufferTarget target, int buffer) { }
		public static void BindFramebuffer(FramebufferTarget target, int framebuffer) { }
		public static void BindTexture(TextureTarget target, int texture) { }
		public static void BlendFuncSeparate(BlendingFactorSrc srcRGB, BlendingFactorDest dstRGB, BlendingFactorSrc srcAlpha, BlendingFactorDest dstAlpha) { }
		public static void BufferData(BufferTarget target, IntPtr size, IntPtr data, BufferUsageHint usage) { }
		public static void BufferSubData(BufferTarget target, IntPtr offset, IntPtr size, IntPtr data) { }
		public static void Clear(ClearBufferMask mask) { }
		public static void ClearColor(float red, float green, float blue, float alpha) { }
		public static void ClearDepth(float depth) { }
		public static void ClearStencil(int s) { }
		public static void ColorMask(bool red, bool green, bool blue, bool alpha) { }
		public static void CompileShader(int shader) { }
		public static int CreateProgram() { return NewName(); }
		public static int CreateShader(ShaderType type) { return NewName(); }
		public static void DeleteBuffer(int buffer) { }
		public static void DeleteFramebuffer(int framebuffer) { }
		public static void DeleteProgram(int program) { }
		public static void DeleteShader(int shader) { }
		public static void DeleteTexture(int texture) { }
		public static void Disable(EnableCap cap) { }
		public static void DrawArrays(BeginMode mode, int first, int count) { }
		public static void DrawElements(BeginMode mode, int count, DrawElementsType type, IntPtr indices) { }
		public static void Enable(EnableCap cap) { }
		public static void EnableVertexAttribArray(int index) { }
		public static void FramebufferTexture2D(FramebufferTarget target, FramebufferSlot attachment, TextureTarget textarget, int texture, int level) { }
		public static int GenBuffer() { return NewName(); }
		public static int GenFramebuffer() { return NewName(); }
		public static int GenTexture() { return NewName(); }
		public static void GetProgram(int program, ProgramParameter pname, out int @params) { @params = 1; }
		public static string GetProgramInfoLog(int program) { return string.Empty; }
		public static void GetShader(int shader, ShaderParameter pname, out int @params) { @params = 1; }
		public static string GetShaderInfoLog(int shader) { return string.Empty; }
		/// <summary>
		/// Every name gives location 0 in this stub, so all uniforms of a program share one
		/// location, unlike GL, where a name that is not an active uniform gives -1.
		/// </summary>
		public static int GetUniformLocation(int program, string name) { return 0; }
		public static void LinkProgram(int program) { }
		public static void PixelStore(PixelStoreParameter pname, int param) { }
		public static void Scissor(int x, int y, int width, int height) { }
		public static void ShaderSource(int shader, string @string) { }
		public static void StencilFunc(StencilFunction func, int @ref, int mask) { }
		public static void StencilMask(int mask) { }
		public static void StencilOp(StencilOp fail, StencilOp zfail, StencilOp zpass) { }
		public static void TexImage2D(TextureTarget target, int level, PixelInternalFormat internalformat, int width, int height, int border, PixelFormat format, PixelType type, IntPtr pixels) { }
		public static void TexParameter(TextureTarget target, TextureParameterName pname, int param) { }
		public static void TexSubImage2D(TextureTarget target, int level, int xoffset, int yoffset, int width, int height, PixelFormat format, PixelType type, IntPtr pixels) { }
		public static void Uniform1(int location, int x) { }
		public static void Uniform1(int location, float x) { }
		public static void Uniform2(int location, float x, float y) { }
		public static void Uniform3(int location, float x, float y, float z) { }
		public static void Uniform4(int location, float x, float y, float z, float w) { }
		public static void UseProgram(int program) { }
		public static void VertexAttribPointer(int index, int size, VertexAttribPointerType type, bool normalized, int stride, IntPtr pointer) { }
		public static void Viewport(int x, int y, int width, int height) { }

		/// <summary>
		/// Renderer, Vendor and Version give fixed text and Extensions an empty string in this
		/// stub, so no extension is reported; in OpenTK these are the strings the device's driver
		/// returns.
		/// </summary>
		public static string GetString(StringName name)
		{
			switch (name)
			{
				case StringName.Renderer: return "Stand-in renderer";
				case StringName.Vendor: return "Stand-in";
				case StringName.Version: return "OpenGL ES 2.0";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// MaxTextureSize reads 4096 and every other query reads 8, MaxTextureImageUnits included,
		/// unlike OpenTK, where glGetInteger reports the device's own limits.
		/// </summary>
		public static void GetInteger(GetPName pname, out int @params)
		{
			@params = pname == GetPName.MaxTextureSize ? 4096 : 8;
		}

		public static void BlendEquation(BlendEquationMode mode)
		{
		}

		public static void BlendEquationSeparate(BlendEquationMode modeRGB, BlendEquationMode modeAlpha)
		{
		}

		public static class Ext
		{
			public static void DrawElementsInstanced(All mode, int count, All type, IntPtr indices, int primcount)
			{
			}

			public static void VertexAttribDivisor(int index, int divisor)
			{
			}

			/// <summary>
			/// Gives IntPtr.Zero, the value GL returns when mapping fails, where a working driver
			/// returns a pointer into the mapped buffer.
			/// </summary>
			public static IntPtr MapBufferRange(All target, IntPtr offset, IntPtr length, int access)
			{
				return IntPtr.Zero;
			}
		}

		public static class NV
		{
			public static void DrawElementsInstanced(All mode, int count, All type, IntPtr indices, int primcount)
			{
			}

			public static void VertexAttribDivisor(int index, int divisor)
			{
			}
		}

		public static class Oes
		{
			public static bool UnmapBuffer(All target)
			{
				return true;
			}
		}
	}
}

namespace OpenTK.Graphics.ES30
{
	public enum PrimitiveType
	{
		Triangles = 4
	}

	public enum DrawElementsType
	{
		UnsignedShort = 0x1403
	}

	public enum BlendEquationMode
	{
		FuncAdd = 0x8006
	}

	public enum BufferTarget
	{
		ArrayBuffer = 0x8892
	}

	[Flags]
	public enum BufferAccessMask
	{
		MapWriteBit = 0x2
	}

	public static class GL
	{
		public static void DrawElementsInstanced(PrimitiveType mode, int count, DrawElementsType type, IntPtr indices, int instancecount)
		{
		}

		public static void VertexAttribDivisor(int index, int divisor)
		{
		}

		public static void BlendEquationSeparate(BlendEquationMode modeRGB, BlendEquationMode modeAlpha)
		{
		}

		/// <summary>
		/// As with the ES 2.0 extension above, no memory is mapped and IntPtr.Zero comes back.
		/// </summary>
		public static IntPtr MapBufferRange(BufferTarget target, IntPtr offset, IntPtr length, BufferAccessMask access)
		{
			return IntPtr.Zero;
		}

		public static bool UnmapBuffer(BufferTarget target)
		{
			return true;
		}
	}
}

namespace OpenTK.Platform.Android
{
	using global::Android.Content;

	/// <summary>
	/// A game view with no surface behind it. Run starts it; each RunFrame (host side) loads it first if needed, then
	/// raises one update and one render frame while it runs and is not paused.
	/// </summary>
	public class AndroidGameView : global::Android.Views.View
	{
		private bool _loaded;
		private bool _running;
		private bool _paused;

		/// <summary>
		/// The view reports 1280 by 720 until the host calls PerformResize; on a device its size
		/// comes from the laid-out surface.
		/// </summary>
		public AndroidGameView(Context context) : base(context)
		{
			Width = 1280;
			Height = 720;
		}

		public OpenTK.Graphics.GLVersion GLContextVersion { get; set; }

		public int Width { get; private set; }

		public int Height { get; private set; }

		public event EventHandler<EventArgs> Load;
		public event EventHandler<EventArgs> Unload;
		public event EventHandler<EventArgs> Resize;
		public event EventHandler<FrameEventArgs> UpdateFrame;
		public event EventHandler<FrameEventArgs> RenderFrame;

		protected virtual void CreateFrameBuffer()
		{
		}

		public virtual void MakeCurrent()
		{
		}

		public virtual void SwapBuffers()
		{
		}

		public virtual void Run()
		{
			_running = true;
		}

		public virtual void Run(double updatesPerSecond)
		{
			Run();
		}

		public virtual void Pause()
		{
			_paused = true;
		}

		public virtual void Resume()
		{
			_paused = false;
		}

		public virtual void Stop()
		{
			_running = false;
			if (_loaded)
			{
				_loaded = false;
				OnUnload(EventArgs.Empty);
			}
		}

		protected virtual void OnLoad(EventArgs e)
		{
			if (Load != null)
				Load(this, e);
		}

		protected virtual void OnUnload(EventArgs e)
		{
			if (Unload != null)
				Unload(this, e);
		}

		protected virtual void OnResize(EventArgs e)
		{
			if (Resize != null)
				Resize(this, e);
		}

		protected virtual void OnUpdateFrame(FrameEventArgs e)
		{
			if (UpdateFrame != null)
				UpdateFrame(this, e);
		}

		protected virtual void OnRenderFrame(FrameEventArgs e)
		{
			if (RenderFrame != null)
				RenderFrame(this, e);
		}

		/// <summary>
		/// Host side: the surface got a new size.
		/// </summary>
		public void PerformResize(int width, int height)
		{
			Width = width;
			Height = height;
			if (_loaded)
				OnResize(EventArgs.Empty);
		}

		/// <summary>
		/// Host side: one frame of the game view's loop, elapsedSeconds after the one before.
		/// </summary>
		public void RunFrame(double elapsedSeconds)
		{
			if (!_running || _paused)
				return;
			if (!_loaded)
			{
				_loaded = true;
				CreateFrameBuffer();
				OnLoad(EventArgs.Empty);
				OnResize(EventArgs.Empty);
			}
			var e = new FrameEventArgs(elapsedSeconds);
			OnUpdateFrame(e);
			OnRenderFrame(e);
		}
	}
}
