/*
 * Builds and owns every Android-side service the engine uses: the OpenGL game view, file system,
 * touch, keyboard and soft input, audio, video decoding, sensors and vibration. The constructor
 * creates them all and sets the view as the activity's content. The graphics device and image
 * provider exist only after the view raises ContextReady, which also calls the initialize
 * callback; until then, GraphicsDevice and the image media provider return null. Dispose tears the
 * pieces down and hands the graphics device to the view's render thread for release.
 */
using System;
using Android.App;
using Android.Content;
using Android.Hardware;
using Android.OS;
using Android.Views;
using Evtero.Audio;
using Evtero.Device;
using Evtero.Graphics;
using Evtero.Input;
using Evtero.Internal.OpenGL;
using Evtero.Media;
using Evtero.Platform.Android.Device;
using Evtero.Platform.Android.Input;
using Evtero.Storage;
using Image = Evtero.Images.Image;

namespace Evtero.Platform.Android
{
    public sealed class Platform : Disposable, IPlatform
    {
        private readonly AndroidPlatformOptions _platformOptions;

        private readonly IThreadEnvironment _mainThreadEnvironment;

        private readonly AndroidView _gameView;

        private readonly IProgramFactory _programFactory;

        private readonly AndroidActivity _activity;

        private readonly IFileSystem _fileSystem;

        private readonly Input.AndroidTouchPanel _touchPanel;
        private readonly AbstractSoftInput _softInput;

        private readonly AndroidInclenometr _inclenometr;
        private readonly Device.AndroidAccelerometr _accelerometer;

        private IGraphicsDevice _device;
        private IImageProvider _imageProvider;

        private readonly Action _initializeCallback;

        private readonly Keyboard _keyboard;
        private readonly IAudioDevice _audioDevice;

        private readonly IVideoDecoderProvider _videoDecoderProvider;
        private readonly AndroidVibrationDevice _vibrationDevice;

        public AndroidView AndroidView
        {
            get { return _gameView; }
        }

        public Platform(AndroidActivity activity, AndroidPlatformOptions options, System.Action initializeCallBack)
        {
            _platformOptions = options;
            _initializeCallback = initializeCallBack;
            _activity = activity;
            _mainThreadEnvironment = new MainThreadEnvironment();
            _programFactory = new OpenGlProgramFactory(new ShaderSourceProvider());

            // The view receives the main thread environment created just above. It owns the game
            // and loading thread environments that other parts use.
            _gameView = new AndroidView(_mainThreadEnvironment, _activity, options);
            _gameView.ContextReady += OnContextReady;

            _fileSystem = new FileSystem(_activity);

            // Touch calls are marshalled onto the view's game thread environment, not the main
            // thread.
            _touchPanel = new Input.AndroidTouchPanel(_gameView.GameThreadEnvironment);
            _gameView.Touch += _touchPanel.OnTouchEvent;
            _softInput = new Input.SoftInput(_activity, _gameView);
            _keyboard = new Input.Keyboard(_gameView);
            _audioDevice = new AndroidAudioDevice(_activity);

            _videoDecoderProvider = new AndroidVideoDecoderProvider();

            // One sensor manager is shared by the inclinometer's two listeners and by the
            // accelerometer.
            SensorManager sensorManager = (SensorManager) activity.GetSystemService(Context.SensorService);
            _inclenometr = new AndroidInclenometr(sensorManager, _gameView);
            _accelerometer = new Device.AndroidAccelerometr(sensorManager);

            _vibrationDevice = new AndroidVibrationDevice(activity);

            _activity.SetContentView(_gameView);
        }

        private void OnContextReady()
        {
            // Unsubscribing first makes this setup run only once, even if the view raises
            // ContextReady again.
            _gameView.ContextReady -= OnContextReady;

            // The capabilities requested in the options are filtered before the device is built
            // from them.
            GraphicsDeviceCapabilities capabilities = ProcessCapabilities(_platformOptions.UseCapabilities);
            _device = new OpenGlGraphicsDeviceExt(_gameView, capabilities);

            ImageConversionTable conversionTable = new ImageConversionTable();
            // Registers input/output format pairs. ARGB4444 to RGBA4444 and ARGB1555 to RGBA5551
            // are always added, and BGRA8888 to RGBA8888 is added only when the device reports no
            // BGRA8888 support.
            conversionTable.SetInOutFormat(SurfaceFormat.Argb4444, SurfaceFormat.Rgba4444);
            conversionTable.SetInOutFormat(SurfaceFormat.Argb1555, SurfaceFormat.Rgba5551);

            if (!_device.CheckFormatSupport(SurfaceFormat.Bgra8888))
                conversionTable.SetInOutFormat(SurfaceFormat.Bgra8888, SurfaceFormat.Rgba8888);

            // The provider can only be built here, because its table depends on the device's
            // format support.
            _imageProvider = new AndroidImageProvider(conversionTable);

            // The callback runs last, once both the device and the image provider are set.
            if (_initializeCallback != null)
                _initializeCallback();
        }

        private GraphicsDeviceCapabilities ProcessCapabilities(GraphicsDeviceCapabilities capabilities)
        {
            // Vertex array objects are always removed. PBOs are also removed for one device,
            // matched by manufacturer and model strings with case ignored.
            capabilities &= ~GraphicsDeviceCapabilities.VertexArrayObject;

            string manufacturer = global::Android.OS.Build.Manufacturer;
            string model = global::Android.OS.Build.Model;

            if (string.Compare("motorola", manufacturer, StringComparison.OrdinalIgnoreCase) == 0 &&
                string.Compare("Nexus 6", model, StringComparison.OrdinalIgnoreCase) == 0)
            {
                capabilities &= ~GraphicsDeviceCapabilities.Pbo;
            }

            return capabilities;
        }

        public PlatformOptions Options
        {
            get
            {
                return _platformOptions;
            }
        }

        public AndroidActivity Activity
        {
            get { return _activity; }
        }

        public IGameView GameView
        {
            get
            {
                return _gameView;
            }
        }

        public IProgramFactory ProgramFactory
        {
            get
            {
                return _programFactory;
            }
        }

        public IGraphicsDevice GraphicsDevice
        {
            get
            {
                return _device;
            }
        }

        public IFileSystem FileSystem
        {
            get
            {
                return _fileSystem;
            }
        }

        /// <summary>
        /// Serves only the image and video decoder providers and returns null for any other type.
        /// The image provider is null until the context is ready.
        /// </summary>
        public object GetMediaProvider(Type type)
        {
            if (type == typeof(IImageProvider))
                return _imageProvider;
            if (type == typeof(IVideoDecoderProvider))
                return _videoDecoderProvider;
            return null;
        }

        public IThreadEnvironment MainThreadEnvironment
        {
            get
            {
                return _mainThreadEnvironment;
            }
        }

        /// <summary>
        /// The game and loading thread environments belong to the view; only the main thread
        /// environment is created by this class.
        /// </summary>
        public IThreadEnvironment GameThreadEnvironment
        {
            get
            {
                return _gameView.GameThreadEnvironment;
            }
        }

        public IThreadEnvironment LoadingThreadEnvironment
        {
            get
            {
                return _gameView.LoadingThreadEnvironment;
            }
        }

        public ITouchPanel TouchPanel
        {
            get { return _touchPanel; }
        }

        public IKeyboard Keyboard
        {
            get { return _keyboard; }
        }

        public ISoftInput SoftInput
        {
            get { return _softInput; }
        }

        public IAudioDevice AudioDevice
        {
            get { return _audioDevice; }
        }

        public IVibrationDevice VibrationDevice
        {
            get
            {
                return _vibrationDevice;
            }
        }

        public IInclenometr Inclenometr
        {
            get
            {
                return _inclenometr;
            }
        }

        public IAccelerometer Accelerometer
        {
            get
            {
                return _accelerometer;
            }
        }

        /// <summary>
        /// The touch handler is detached before the panel is disposed, and the graphics device is
        /// released through the view's render thread rather than here. The view is removed from its
        /// parent and disposed last, after the inputs and sensors that hold it. When disposing is
        /// false, nothing is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _audioDevice.Dispose();
                _gameView.DisposeInRenderThread(_device);
                _fileSystem.Dispose();
                _gameView.Touch -= _touchPanel.OnTouchEvent;
                _touchPanel.Dispose();
                _keyboard.Dispose();
                _softInput.Dispose();
                _inclenometr.Dispose();
                _accelerometer.Dispose();
                ((ViewGroup)_gameView.Parent).RemoveView(_gameView);
                _gameView.Dispose();
            }
        }
    }
}
