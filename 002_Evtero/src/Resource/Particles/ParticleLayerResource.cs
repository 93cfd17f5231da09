/*
 * Immutable value holding one particle layer's settings: an emitter, a capacity, flags, sprite and
 * color mask names, and two indices. The constructor copies each argument into a readonly field,
 * so changing a layer means building a new value.
 */
using Evtero.Particles.Emotion;

namespace Evtero.Resource.Particles
{
    public struct ParticleLayerResource
    {
        public readonly EmitterResource Emitter;
        public readonly uint Capacity;
        public readonly ParticlesFlags ParticlesFlags;
        public readonly string SpriteName;
        public readonly string ColorMaskName;
        public readonly int BirthIndex;
        public readonly int DeathIndex;

        public ParticleLayerResource(EmitterResource emitter, uint capacity, ParticlesFlags flags, string spriteName,
                string colorMaskName, int birthIndex, int deathIndex)
        {
            Emitter = emitter;
            Capacity = capacity;
            ParticlesFlags = flags;
            SpriteName = spriteName;
            ColorMaskName = colorMaskName;
            BirthIndex = birthIndex;
            DeathIndex = deathIndex;
        }
    }
}
