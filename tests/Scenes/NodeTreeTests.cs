/*
 * Builds a two-node tree on a null platform and checks that updating it composes world positions.
 * Drawing sends the sprite's quad through the batch, and nothing is drawn once the sprite is
 * removed. SceneGame gives the scene tests a game with a graphics device, content manager and
 * render support.
 */
using System;
using Evtero;
using Evtero.Graphics;
using Evtero.Graphics.NullGraphics;
using Evtero.Platform;
using Evtero.Renderers;
using Evtero.Scene.V3;
using Tests.Engine;
using Xunit;

namespace Tests.Scenes
{
    public class NodeTreeTests
    {
        [Fact]
        public void NodeTreeUpdatesAndDrawsThroughItsRenderers()
        {
            using (var platform = new NullPlatform(GameTests.EmptyZip()))
            using (var game = new SceneGame(platform))
            {
                var root = new ContainerNode(game);
                root.TransformModel.Position = new Vector2D(10, 20);
                var texture = new NullTexture2D(game.GraphicsDevice, SurfaceFormat.Rgba8888, 32, 16, true);
                var sprite = new SpriteRendererNode(game, new SpriteRenderer { SpriteFrameSheet = SpriteFrameSheet.Create(texture) });
                sprite.TransformModel.Position = new Vector2D(5, 5);
                root.AddChild(sprite);
                game.AddComponent(root);

                root.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16)));
                // World position is the parent's position plus the child's local offset: (10 + 5,
                // 20 + 5).
                Assert.Equal(new Vector2D(15, 25), sprite.TransformModel.WorldPosition);

                var statistic = game.GraphicsDevice.FrameStatistic;
                // Counters are reset so only this draw is measured; four vertices make one sprite
                // quad.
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

    /// <summary>
    /// Game whose initialization hook does nothing, so the tests build every node on it themselves.
    /// </summary>
    internal class SceneGame : Evtero.Game
    {
        public SceneGame(IPlatform platform) : base(platform) { }
        protected override void OnInitialize() { }
    }
}
