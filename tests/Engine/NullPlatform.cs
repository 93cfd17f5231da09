/*
 * Lets the engine tests build a Game with no device behind it. The constructor first installs a
 * WaitableSynchronizationContext bound to the calling thread, then builds the game and loading
 * thread environments, a NullGameView over them, the engine's null graphics device with that view,
 * and a file system reading assets from the given zip stream. NullGameView only switches a running
 * flag, and each Frame call raises RenderFrame and then EndFrame while it runs, so the test
 * decides when every frame happens. Dispose releases audio, graphics and files, then removes the
 * context from the thread.
 */
using System;
using System.IO;
using System.Threading;
using Evtero;
using Evtero.Audio;
using Evtero.Audio.NullAudio;
using Evtero.Device;
using Evtero.Device.NullDevice;
using Evtero.Graphics;
using Evtero.Graphics.NullGraphics;
using Evtero.Images;
using Evtero.Input;
using Evtero.Media;
using Evtero.Platform;
using Evtero.Storage;
using Evtero.Zip;

namespace Tests.Engine
{
    /// <summary>
    /// A platform for engine tests: the engine's null graphics, audio and sensor devices, a game
    /// view whose frames the test runs, and assets from a zip the test makes. The game thread is
    /// the test's thread.
    /// </summary>
    sealed class NullPlatform : IPlatform
    {
        public readonly NullGameView View;
        readonly WaitableSynchronizationContext _context = new WaitableSynchronizationContext();
        readonly IGraphicsDevice _device;
        readonly NullAudioDevice _audio = new NullAudioDevice();
        readonly TestFileSystem _fileSystem;
        readonly IThreadEnvironment _game;
        readonly IThreadEnvironment _loading;

        public NullPlatform(Stream assets, IImageProvider imageProvider = null)
        {
            // The context is set and bound to this thread before anything else is built, so
            // whatever is created afterwards on this thread finds it as
            // SynchronizationContext.Current.
            SynchronizationContext.SetSynchronizationContext(_context);
            _context.AssignThread();
            _game = new GameThreadEnvironment();
            // The loading environment is built on top of the game environment.
            _loading = new SecondGfxThreadEnvironment(_game);
            View = new NullGameView(_game, _loading);
            // The null graphics device type is looked up by its full name in the assembly that
            // holds NullProgramFactory and created with the view as its constructor argument; if
            // the name is not found, GetType gives null and CreateInstance throws.
            var type = typeof(NullProgramFactory).Assembly.GetType("Evtero.Graphics.NullGraphics.NullGraphicsDevice");
            _device = (IGraphicsDevice)Activator.CreateInstance(type, View);
            _fileSystem = new TestFileSystem(assets);
            // imageProvider defaults to null, and then GetMediaProvider gives null for
            // IImageProvider as well.
            ImageProvider = imageProvider;
        }

        public readonly IImageProvider ImageProvider;
        public PlatformOptions Options { get; } = new PlatformOptions { SoundSources = 4 };
        public IGameView GameView { get { return View; } }
        public IGraphicsDevice GraphicsDevice { get { return _device; } }
        public IProgramFactory ProgramFactory { get; } = new NullProgramFactory();
        public IAudioDevice AudioDevice { get { return _audio; } }
        public IFileSystem FileSystem { get { return _fileSystem; } }
        public IThreadEnvironment MainThreadEnvironment { get { return _game; } }
        /// <summary>
        /// The main and game thread environments are the same object: the test's thread plays both
        /// parts.
        /// </summary>
        public IThreadEnvironment GameThreadEnvironment { get { return _game; } }
        public IThreadEnvironment LoadingThreadEnvironment { get { return _loading; } }
        /// <summary>
        /// This platform has no touch panel, keyboard, soft input or inclinometer; callers get null
        /// for each of them.
        /// </summary>
        public ITouchPanel TouchPanel { get { return null; } }
        public IKeyboard Keyboard { get { return null; } }
        public ISoftInput SoftInput { get { return null; } }
        public IVibrationDevice VibrationDevice { get; } = new NullVibrationDevice();
        public IInclenometr Inclenometr { get { return null; } }
        public IAccelerometer Accelerometer { get; } = new NullAccelerometer();

        public object GetMediaProvider(System.Type type)
        {
            // Only IImageProvider is served; any other type gives null.
            return type == typeof(IImageProvider) ? ImageProvider : null;
        }

        public void Dispose()
        {
            _audio.Dispose();
            _device.Dispose();
            _fileSystem.Dispose();
            // The context is removed last, after the devices and files are disposed; this only
            // affects the thread that calls Dispose.
            SynchronizationContext.SetSynchronizationContext(null);
        }

        sealed class TestFileSystem : IFileSystem
        {
            readonly ZipArchive _archive;

            public TestFileSystem(Stream assets)
            {
                // The archive is opened for reading and serves every asset storage below for the
                // life of the platform.
                _archive = new ZipArchive(assets);
            }

            public string GetFolderPath(SpecialFolder folder) { return string.Empty; }
            /// <summary>
            /// Each read of this property makes a new ZipStorage over the same archive, rooted at
            /// the top of the zip.
            /// </summary>
            public IFileStorage AssetStorage { get { return new ZipStorage(_archive, string.Empty); } }
            public IFileStorage CreateAssetStorage(string path) { return new ZipStorage(_archive, path); }
            public void Dispose() { }
        }
    }

    sealed class NullGameView : INullGameView
    {
        readonly IThreadEnvironment _game;
        readonly IThreadEnvironment _loading;
        bool _running;

        public NullGameView(IThreadEnvironment game, IThreadEnvironment loading)
        {
            _game = game;
            _loading = loading;
        }

        public event Action RenderFrame;
        public event Action<DisplayMode> DisplayModeChange;
        public event Action EndFrame;

        /// <summary>
        /// A fixed 640 by 480 landscape mode at 60 Hz with a divider of 1.
        /// </summary>
        public DisplayMode CurrentDisplayMode { get { return new DisplayMode(640, 480, ScreenOrientation.LandscapeLeft, 0); } }
        public uint ViewRefreshRate { get { return 60; } }
        public uint RefreshRateDivider { get { return 1; } }
        public IThreadEnvironment GameThreadEnvironment { get { return _game; } }
        public IThreadEnvironment LoadingThreadEnvironment { get { return _loading; } }

        public void Run() { _running = true; }
        public void Pause() { _running = false; }
        public void Resume() { _running = true; }
        public void Exit() { _running = false; }

        /// <summary>
        /// One frame of the view, when it runs.
        /// </summary>
        public void Frame()
        {
            // Before Run and after Pause or Exit a call does nothing; otherwise RenderFrame is
            // raised before EndFrame.
            if (!_running) return;
            if (RenderFrame != null) RenderFrame();
            if (EndFrame != null) EndFrame();
        }
    }
}
