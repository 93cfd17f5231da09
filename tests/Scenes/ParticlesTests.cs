/*
 * Steps particle systems seeded with Random(1), so the counts repeat from run to run. The tests
 * check emission, movement and shrinking over a particle's life, and death at the end of LifeTime.
 * They also check that emission stops after Duration and that layered effects burst particles into
 * a death layer. Each assert reads the counts after the whole step has run.
 */
using System;
using Evtero;
using Evtero.Particles;
using Evtero.Particles.Emotion;
using Xunit;

namespace Tests.Scenes
{
    public class ParticlesTests
    {
        [Fact]
        public void ParticleSystemEmitsAndMovesParticles()
        {
            var system = new ParticleSystem(new Random(1), 10)
            {
                LifeTime = 1f,
                EmissionRate = 100f,
                Speed = 10f,
                StartSize = 4f,
                EndSize = 2f
            };
            system.Begin();

            system.Step(250);
            Assert.Equal(2, system.ParticlesCount);
            var before = system.Particles[0].Position;

            system.Step(100);
            Assert.Equal(3, system.ParticlesCount);
            var moved = system.Particles[0].Position;
            Assert.NotEqual(before, moved);
            // Sizes run from StartSize 4 toward EndSize 2, so a particle that has aged is smaller
            // than 4.
            Assert.True(system.Particles[0].Size < 4f);
        }

        [Fact]
        public void ParticlesDieAtTheEndOfTheirLifeAndDurationStopsEmission()
        {
            var system = new ParticleSystem(new Random(1), 10) { LifeTime = 0.5f, EmissionRate = 100f, Duration = 0.35f };
            system.Begin();
            system.Step(300);
            Assert.Equal(3, system.ParticlesCount);

            // By now every particle has outlived its 0.5 LifeTime, and emission stopped after the
            // 0.35 Duration, so none are left.
            system.Step(1000);
            Assert.Equal(0, system.ParticlesCount);
        }

        [Fact]
        public void DyingParticlesBurstTheirDeathLayerUpToItsLimit()
        {
            var root = new EmitterResource { LifeTime = 0.1f, EmissionRate = 50f, Speed = 10f };
            // A dying root particle bursts InitialParticleCount sparks into this death layer, and
            // ParticleLimit holds the layer to 5.
            var sparks = new EmitterResource { LifeTime = 1f, InitialParticleCount = 3, ParticleLimit = 5 };
            var effect = new EmotionParticle(new[]
            {
                new EmotionParticleLayer(root, null, null, default(ParticlesFlags), 10, -1, 1),
                new EmotionParticleLayer(sparks, null, null, default(ParticlesFlags), 10, -1, -1)
            });
            var system = new EmotionParticleSystem(new Random(1));
            var layer = ParticleLayerBuilder.BuildLayers(effect, 1u);
            system.RootLayer = layer;
            system.Begin();

            system.Update(Vector2D.Zero, Vector2D.Zero, Matrix2D.Identity, 120);
            Assert.Equal(2, layer.ParticlesCount);
            Assert.Equal(0, layer.DeathLayer.ParticlesCount);

            system.Update(Vector2D.Zero, Vector2D.Zero, Matrix2D.Identity, 200);
            Assert.Equal(4, layer.ParticlesCount);
            // Bursts of 3 sparks would pass the limit, so the death layer stops at 5.
            Assert.Equal(5, layer.DeathLayer.ParticlesCount);
        }
    }
}
