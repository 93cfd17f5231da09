using System;

namespace Evtero.Particles
{
    /// <summary>
    /// One particle. Position is relative to EmitPosition; Direction is the velocity in units per
    /// second; the Delta fields are changes per second.
    /// </summary>
    public struct Particle
    {
        public Vector2D EmitPosition;
        public Vector2D Position;
        public Vector2D Direction;
        public float RadialAccel;
        public float TangentialAccel;
        public float LifeTime;
        public ColorF Color;
        public ColorF DeltaColor;
        public float Size;
        public float DeltaSize;
        public float Rotate;
        public float DeltaRotate;
        public float Frame;
        public float FrameSpeed;
    }

    /// <summary>
    /// Emitter settings and the particle buffer. Times are in seconds except EmissionRate, the
    /// interval between emissions in milliseconds (0 picks one from the lifetime and capacity).
    /// A Duration of -1 emits without end. MaxParticlesCount resizes the buffer and clears it.
    /// </summary>
    public abstract class AbstractParticleSystem
    {
        public Particle[] Particles;
        public int ParticlesCount;

        public float Duration = -1;
        public float EmissionRate;

        public Vector2D EmitterPosition;
        public Vector2D WorldEmitterPosition;
        public Matrix2D WorldEmitterTransform = Matrix2D.Identity;
        public Vector2D PositionVariance;
        public Vector2D Gravity;

        public float Angle, AngleVariance;
        public float Speed, SpeedVariance;
        public float RadialAccel, RadialAccelVariance;
        public float TangentialAccel, TangentialAccelVariance;
        public float LifeTime, LifeTimeVariance;
        public ColorF StartColor, StartColorVariance;
        public ColorF EndColor, EndColorVariance;
        public float StartSize, StartSizeVariance;
        public float EndSize, EndSizeVariance;
        public float StartRotate, StartRotateVariance;
        public float EndRotate, EndRotateVariance;
        public float StartFrame, StartFrameVariance;
        public float FrameSpeed, FrameSpeedVariance;

        protected AbstractParticleSystem(int particlesCount)
        {
            Particles = new Particle[particlesCount];
        }

        public int MaxParticlesCount
        {
            get { return Particles.Length; }
            set
            {
                if (value == Particles.Length) return;
                Particles = new Particle[value];
                ParticlesCount = 0;
            }
        }

        public abstract void Begin();

        /// <summary>
        /// Advances the system by frameTime milliseconds.
        /// </summary>
        public abstract void Step(float frameTime);
    }
}
