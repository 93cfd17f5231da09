using Evtero.Graphics;

namespace Evtero.Internal.OpenGL
{
	/// <summary>
	/// A frame buffer the device draws into: its GL id and size, and how engine rectangles
	/// (top-left origin) turn into GL ones (bottom-left origin for the screen).
	/// </summary>
	public abstract class OpenGlAbstractTargetView : ITargetView
	{
		public readonly int FrameBufferId;
		public readonly int Width;
		public readonly int Height;

		protected OpenGlAbstractTargetView(int frameBufferId, int width, int height)
		{
			FrameBufferId = frameBufferId;
			Width = width;
			Height = height;
		}

		public TargetDescription Description
		{
			get { return new TargetDescription(Width, Height); }
		}

		public abstract Rectangle ConvertScissor(Rectangle scissor);
		public abstract OpenTK.Math.Rectangle ConvertViewPort(ViewPort viewport);

		/// <summary>
		/// 1 when drawing straight to the screen, -1 into a texture (drawn upside down so it reads
		/// the right way up).
		/// </summary>
		public abstract float VerticalScale { get; }
	}
}
