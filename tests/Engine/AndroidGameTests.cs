/*
 * Runs an Evtero game through the Android platform layer inside the test process. Start writes an
 * empty zip where the app package should be, prepares the main looper, takes a TestActivity
 * through create and resume, then three times runs pending looper work and one 1/60 s frame of the
 * game view. The first test checks the frames reached the game and its counting component. The
 * second sends a touch down and up through a TouchTranslator to a button and expects one click.
 * Both tests destroy the activity at the end.
 */
using System.IO;
using System.IO.Compression;
using Android.OS;
using Android.Views;
using Evtero;
using Evtero.Components;
using Evtero.Graphics;
using Evtero.Input;
using Evtero.Platform;
using Evtero.Platform.Android;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using OpenTK.Platform.Android;
using Xunit;

namespace Tests.Engine
{
    public class AndroidGameTests
    {
        /// <summary>
        /// CreateGame keeps the component it adds in Component, so a test can read its counters
        /// after Start; the field is null until the platform calls CreateGame.
        /// </summary>
        sealed class TestActivity : AndroidActivity
        {
            public CountingComponent Component;

            public override AndroidPlatformOptions CreatePlatformOptions()
            {
                return new AndroidPlatformOptions();
            }

            public override Evtero.Game CreateGame(IPlatform platform)
            {
                var game = new TestGame(platform);
                Component = new CountingComponent(game);
                game.AddComponent(Component);
                return game;
            }
        }

        sealed class TestGame : Evtero.Game
        {
            public TestGame(IPlatform platform) : base(platform) { }
            protected override void OnInitialize() { }
        }

        sealed class CountingComponent : GameComponent
        {
            public int Updates, Draws;

            public CountingComponent(Evtero.Game game) : base(game) { }

            public override void Update(GameTime time) { Updates++; }

            public override void Draw(GameTime time, RenderSupport renderSupport)
            {
                Draws++;
                // Every draw asks the texture manager for a 1 by 1 white texture and queues one 8
                // by 8 quad with it, so each frame has a batch to render.
                var texture = renderSupport.TextureManager.GetResource(new TextureDescription { Color = Color.White, Size = new Size(1, 1) });
                renderSupport.QuadBatch.BeginBatch(texture, 1);
                renderSupport.QuadBatch.AddTexture(texture, new RectangleF(0, 0, 8, 8), Rectangle.Empty, Vector2D.Zero, Matrix2D.Identity, Color.White);
            }
        }

        static TestActivity Start()
        {
            // The platform's assets come from the app's package (an empty one here).
            var context = Android.App.Application.Context;
            string apk = context.PackageManager.GetPackageInfo(context.PackageName, 0).ApplicationInfo.SourceDir;
            // The package's folder may not exist yet, so it is created before the empty but valid
            // zip is written at the source path.
            Directory.CreateDirectory(Path.GetDirectoryName(apk));
            using (new ZipArchive(File.Create(apk), ZipArchiveMode.Create)) { }

            // The main looper is prepared before the activity exists, so work posted during create
            // and resume has a queue to wait in until RunPending runs it.
            Looper.PrepareMainLooper();
            var activity = new TestActivity();
            activity.PerformCreate(null);
            activity.PerformResume();
            // The same ContentView is used here as an AndroidGameView and in the touch test as an
            // AndroidView.
            var view = (AndroidGameView)activity.ContentView;
            for (int i = 0; i < 3; i++)
            {
                // Each round runs the queued looper work before the next frame, so work posted by
                // resume or by the previous frame is done before the next frame runs.
                Looper.MainLooper.RunPending();
                view.RunFrame(1.0 / 60);
            }
            return activity;
        }

        [Fact]
        public void GameOnTheAndroidPlatformRunsFramesAndComponents()
        {
            var activity = Start();

            Assert.NotNull(activity.Game);
            // Updates must equal the game's own frame count: the component is updated once for
            // every frame the game counts.
            Assert.Equal(activity.Game.TotalFrames, activity.Component.Updates);
            Assert.True(activity.Component.Draws > 0);
            Assert.IsType<AndroidView>(activity.Platform.GameView);
            activity.PerformDestroy();
        }

        [Fact]
        public void TouchOnTheGameViewClicksAButton()
        {
            var activity = Start();
            var root = new ContainerNode(activity.Game);
            var button = new ButtonNode(activity.Game) { TouchableArea = new Rectangle(0, 0, 100, 50) };
            root.AddChild(button);
            int clicks = 0;
            button.Clicked += () => clicks++;

            var view = (AndroidView)activity.ContentView;
            // The translator links the platform's touch panel to the node tree only inside this
            // using block, so the frame that handles the touches runs before it is disposed.
            using (new TouchTranslator(activity.Platform.TouchPanel, root, default(ViewPort), RectangleF.Empty))
            {
                // Both events are at (10, 10), inside the button's 100 by 50 touchable area.
                view.OnTouchEvent(new MotionEvent(MotionEventActions.Down, 10, 10, 0));
                view.OnTouchEvent(new MotionEvent(MotionEventActions.Up, 10, 10, 50));
                view.RunFrame(1.0 / 60);
            }

            // The activity is destroyed before the assertion, so it is torn down whether or not
            // the click arrived.
            activity.PerformDestroy();
            Assert.Equal(1, clicks);
        }
    }
}
