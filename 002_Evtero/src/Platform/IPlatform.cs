using System;
using Evtero.Audio;
using Evtero.Device;
using Evtero.Graphics;
using Evtero.Input;
using Evtero.Storage;

namespace Evtero.Platform
{
	public enum ScreenOrientation
	{
		PortraitUp,
		PortraitDown,
		LandscapeLeft,
		LandscapeRight,
		SensorLandscape
	}

	/// <summary>
	/// The view the game draws into: it runs the frame loop (RenderFrame once a frame) on the
	/// game thread and reports the display mode.
	/// </summary>
	public interface IGameView
	{
		event Action RenderFrame;
		event Action<DisplayMode> DisplayModeChange;
		event Action EndFrame;

		DisplayMode CurrentDisplayMode { get; }
		/// <summary>
		/// Frames a second of the display.
		/// </summary>
		uint ViewRefreshRate { get; }
		/// <summary>
		/// The game draws every RefreshRateDivider-th display frame.
		/// </summary>
		uint RefreshRateDivider { get; }

		IThreadEnvironment GameThreadEnvironment { get; }
		IThreadEnvironment LoadingThreadEnvironment { get; }

		void Run();
		void Pause();
		void Resume();
		void Exit();
	}

	/// <summary>
	/// A view without a GPU, for the null graphics device.
	/// </summary>
	public interface INullGameView : IGameView
	{
	}

	/// <summary>
	/// What the game runs on: its view, devices, files, input and threads.
	/// </summary>
	public interface IPlatform : IDisposable
	{
		PlatformOptions Options { get; }
		IGameView GameView { get; }
		IGraphicsDevice GraphicsDevice { get; }
		IProgramFactory ProgramFactory { get; }
		IAudioDevice AudioDevice { get; }
		IFileSystem FileSystem { get; }
		IThreadEnvironment MainThreadEnvironment { get; }
		IThreadEnvironment GameThreadEnvironment { get; }
		IThreadEnvironment LoadingThreadEnvironment { get; }
		ITouchPanel TouchPanel { get; }
		IKeyboard Keyboard { get; }
		ISoftInput SoftInput { get; }
		IVibrationDevice VibrationDevice { get; }
		IInclenometr Inclenometr { get; }
		IAccelerometer Accelerometer { get; }
		/// <summary>
		/// The platform's own media provider of the type (image decoding, video), or null.
		/// </summary>
		object GetMediaProvider(Type type);
	}
}
