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

	public static class GL
	{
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
