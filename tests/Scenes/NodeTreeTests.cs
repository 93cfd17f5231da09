using System;
using Evtero;
using Evtero.Audio;
using Evtero.Audio.NullAudio;
using Evtero.Device;
using Evtero.Graphics;
using Evtero.Graphics.NullGraphics;
using Evtero.Input;
using Evtero.Platform;
using Evtero.Renderers;
using Evtero.Scene.V3;
using Evtero.Storage;
using Xunit;

namespace Tests.Scenes
{
    public class NodeTreeTests
    {
        [Fact]
        public void NodeTreeUpdatesAndDrawsThroughItsRenderers()
        {
            using (var game = new SceneGame(new HeadlessPlatform()))
            {
                var root = new ContainerNode(game);
                root.TransformModel.Position = new Vector2D(10, 20);
                var texture = new NullTexture2D(game.GraphicsDevice, SurfaceFormat.Rgba8888, 32, 16, true);
                var sprite = new SpriteRendererNode(game, new SpriteRenderer { SpriteFrameSheet = SpriteFrameSheet.Create(texture) });
                sprite.TransformModel.Position = new Vector2D(5, 5);
                root.AddChild(sprite);
                game.AddComponent(root);

                root.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16)));
                Assert.Equal(new Vector2D(15, 25), sprite.TransformModel.WorldPosition);

                var statistic = game.GraphicsDevice.FrameStatistic;
                statistic.Reset();
                game.RenderSupport.BatchStateManager.Begin();
                root.Draw(GameTime.Zero, game.RenderSupport);
                game.RenderSupport.BatchStateManager.End();
                Assert.Equal(4, statistic.Vertices);

                root.RemoveChild(sprite);
                statistic.Reset();
                root.Draw(GameTime.Zero, game.RenderSupport);
                game.RenderSupport.BatchStateManager.End();
                Assert.Equal(0, statistic.Vertices);
            }
        }
    }

    internal class SceneGame : Evtero.Game
    {
        public SceneGame(IPlatform platform) : base(platform) { }
        protected override void OnInitialize() { }
    }

    /// <summary>
    /// A platform on the engine's null graphics and audio devices, drawing to a 640x480 view.
    /// </summary>
    internal class HeadlessPlatform : IPlatform, INullGameView, IFileSystem
    {
        readonly IThreadEnvironment _thread = new GameThreadEnvironment();
        readonly IGraphicsDevice _device;

        public HeadlessPlatform()
        {
            var type = typeof(IGraphicsDevice).Assembly.GetType("Evtero.Graphics.NullGraphics.NullGraphicsDevice");
            _device = (IGraphicsDevice)Activator.CreateInstance(type, (INullGameView)this);
        }

        public PlatformOptions Options { get; } = new PlatformOptions();
        public IGameView GameView { get { return this; } }
        public IGraphicsDevice GraphicsDevice { get { return _device; } }
        public IProgramFactory ProgramFactory { get; } = new NullProgramFactory();
        public IAudioDevice AudioDevice { get; } = new NullAudioDevice();
        public IFileSystem FileSystem { get { return this; } }
        public IThreadEnvironment MainThreadEnvironment { get { return _thread; } }
        public IThreadEnvironment GameThreadEnvironment { get { return _thread; } }
        public IThreadEnvironment LoadingThreadEnvironment { get { return _thread; } }
        public ITouchPanel TouchPanel { get { return null; } }
        public IKeyboard Keyboard { get { return null; } }
        public ISoftInput SoftInput { get { return null; } }
        public IVibrationDevice VibrationDevice { get { return null; } }
        public IInclenometr Inclenometr { get { return null; } }
        public IAccelerometer Accelerometer { get { return null; } }
        public object GetMediaProvider(System.Type type) { return null; }
        public void Dispose() { }

        public event Action RenderFrame { add { } remove { } }
        public event Action<DisplayMode> DisplayModeChange { add { } remove { } }
        public event Action EndFrame { add { } remove { } }
        public DisplayMode CurrentDisplayMode { get { return new DisplayMode(640, 480, ScreenOrientation.LandscapeLeft, 8); } }
        public uint ViewRefreshRate { get { return 60; } }
        public uint RefreshRateDivider { get { return 1; } }
        public void Run() { }
        public void Pause() { }
        public void Resume() { }
        public void Exit() { }

        public string GetFolderPath(SpecialFolder folder) { return System.IO.Path.GetTempPath(); }
        public IFileStorage AssetStorage { get { return CreateAssetStorage(string.Empty); } }
        public IFileStorage CreateAssetStorage(string path) { return new FileStorage(System.IO.Path.GetTempPath()); }
    }
}
