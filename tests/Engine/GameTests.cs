/*
 * Tests the engine's Game loop on NullPlatform, GameTimer.Wait and ServiceContainer. The loop test
 * adds a visible and a hidden CountingComponent, runs the game, then calls frames by hand through
 * the null view: both components update each frame but only the visible one draws, a next-frame
 * action runs once, a paused game counts no more frames, and removing a component with Dispose
 * disposes it. The timer test drives a manual frame pulse by hand, and the service test checks
 * that a creator that threw is called again. EmptyZip gives a platform a valid package with no
 * entries.
 */
using System.IO;
using System.IO.Compression;
using Evtero;
using Evtero.Components;
using Evtero.Graphics;
using Xunit;

namespace Tests.Engine
{
    public class GameTests
    {
        sealed class TestGame : Evtero.Game
        {
            public bool Initialized;

            public TestGame(Evtero.Platform.IPlatform platform) : base(platform)
            {
            }

            protected override void OnInitialize()
            {
                Initialized = true;
            }
        }

        sealed class CountingComponent : GameComponent
        {
            public int Updates, Draws, Initializations;

            public CountingComponent(Evtero.Game game) : base(game)
            {
            }

            protected override void OnInitialize()
            {
                Initializations++;
            }

            public override void Update(GameTime time)
            {
                Updates++;
            }

            public override void Draw(GameTime time, RenderSupport renderSupport)
            {
                Draws++;
                var texture = renderSupport.TextureManager.GetResource(new TextureDescription { Color = Color.White, Size = new Size(1, 1) });
                renderSupport.QuadBatch.BeginBatch(texture, 1);
                renderSupport.QuadBatch.AddTexture(texture, new RectangleF(10, 10, 20, 20), Rectangle.Empty, Vector2D.Zero, Matrix2D.Identity, Color.White);
            }
        }

        internal static MemoryStream EmptyZip()
        {
            var ms = new MemoryStream();
            // Disposing the archive writes an empty zip's end record; leaveOpen keeps ms usable,
            // and it is rewound for reading.
            using (new ZipArchive(ms, ZipArchiveMode.Create, true)) { }
            ms.Position = 0;
            return ms;
        }

        [Fact]
        public void GameRunsFramesThroughItsPassesAndComponents()
        {
            using (var platform = new NullPlatform(EmptyZip()))
            using (var game = new TestGame(platform))
            {
                var shown = new CountingComponent(game);
                // Visible is false, so this component is updated each frame but never drawn.
                var hidden = new CountingComponent(game) { Visible = false };
                game.AddComponent(shown);
                game.AddComponent(hidden);
                var nextFrame = 0;
                game.NextFrameActionPass.Add(() => nextFrame++);

                // Run initializes the game and its components; frames come only from the Frame
                // calls below, since the null view has no loop of its own.
                game.Run();
                Assert.True(game.Initialized);
                Assert.Equal(1, shown.Initializations);

                platform.View.Frame();
                platform.View.Frame();

                Assert.Equal(2, game.TotalFrames);
                Assert.Equal(2, shown.Updates);
                Assert.Equal(2, shown.Draws);
                Assert.Equal(2, hidden.Updates);
                Assert.Equal(0, hidden.Draws);
                // After two frames the next-frame action has run once, not once a frame.
                Assert.Equal(1, nextFrame);

                game.Pause();
                platform.View.Frame();
                // After game.Pause the extra Frame call adds no frame, so the count stays 2.
                Assert.Equal(2, game.TotalFrames);

                game.RemoveComponent(shown, ComponentRemoveMode.Dispose);
                Assert.True(shown.IsDisposed);
            }
        }

        [Fact]
        public void WaitOnTheFramePulseLastsTheMillisecondsAsked()
        {
            var pulse = new ManualFramePulse();
            var wait = GameTimer.Wait(1500, pulse);
            // 1000 ms is still short of the 1500 asked; after the next pulse 1000 + 600 = 1600
            // reaches it.
            pulse.Pulsate(1, 1000);
            Assert.False(wait.IsCompleted);
            pulse.Pulsate(2, 600);
            Assert.True(wait.IsCompleted);
        }

        [Fact]
        public void ServiceWhoseCreatorFailedIsCreatedOnTheNextRequest()
        {
            var services = new ServiceContainer();
            var calls = 0;
            // The first call throws and the second returns "ready"; the service must not keep the
            // failure, so the second request calls the creator again.
            services.AddService<string>(c => ++calls == 1 ? throw new IOException("not yet") : "ready");
            Assert.Throws<IOException>(() => services.GetService<string>());
            Assert.Equal("ready", services.GetService<string>());
        }
    }
}
