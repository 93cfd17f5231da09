using System;
using Evtero;
using Evtero.Particles;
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
            Assert.True(system.Particles[0].Size < 4f);
        }

        [Fact]
        public void ParticlesDieAtTheEndOfTheirLifeAndDurationStopsEmission()
        {
            var system = new ParticleSystem(new Random(1), 10) { LifeTime = 0.5f, EmissionRate = 100f, Duration = 0.35f };
            system.Begin();
            system.Step(300);
            Assert.Equal(3, system.ParticlesCount);

            system.Step(1000);
            Assert.Equal(0, system.ParticlesCount);
        }
    }
}
