/*
 * Runs a CPU particle emitter over a fixed pool. Begin resets the counters and derives a default
 * emission interval. Step advances living particles and then emits new ones, using StepParticle to
 * integrate one particle and InitParticle to roll a fresh one from base settings plus variances.
 * Living particles occupy Particles[0..ParticlesCount) in no fixed order. Step takes milliseconds
 * and converts them to seconds, so lifetimes and Duration are in seconds.
 */
using System;
using Evtero;
using Evtero.Utils;

namespace Evtero.Particles
{
	public class ParticleSystem : AbstractParticleSystem
	{
		private readonly Random _random;
		private float _emitCount;
		private float _elapsedTime;
		private float _autoEmissionRate;
		
		public ParticleSystem(Random random, int particlesCount)
			: base(particlesCount)
		{
			_random = random;
		}
		
		public override void Begin()
		{
			_elapsedTime = 0;
			_emitCount   = 0;
			ParticlesCount = 0;
			
			if (Particles.Length > 0)
			{
				// EmissionRate is used as milliseconds between emissions, not as a count. This
				// default spreads the pool over a mean lifetime, since InitParticle adds on
				// average half of LifeTimeVariance. For example, LifeTime 2, variance 1 and 100
				// particles give 2.5/100*1000 = 25 ms. With an empty pool, the previous value is
				// kept.
				_autoEmissionRate = (LifeTime + LifeTimeVariance * 0.5f) / Particles.Length * 1000;
			}
		}
		
		public override void Step(float frameTime)
		{
			var deltaTime = frameTime * 0.001f;
			
			// Update elapsed time
			_elapsedTime += deltaTime;
			
			// Update and clean living particles
			for (var i = 0; i < ParticlesCount; ++i)
			{
				if (!StepParticle(ref Particles[i], deltaTime))
				{
					// This is a swap-remove: the last living particle fills the dead slot, and i
					// steps back so that particle is examined, and stepped once, on the next pass.
					Particles[i] = Particles[ParticlesCount - 1];
					ParticlesCount--;
					i--;
				}
			}
			
			// Generate new particles
			if (Duration == -1 || _elapsedTime < Duration)
			{
				// A Duration of -1 means emit forever. _emitCount accumulates seconds owed, and
				// each emission spends one interval. For example, a 25 ms interval with a 60 ms
				// frame gives 0.060, then an emission leaving 0.035, then an emission leaving
				// 0.010, which carries over to the next frame.
				_emitCount += deltaTime;
				var emissionRate = (EmissionRate != 0 ? EmissionRate : _autoEmissionRate) * 0.001f;
					
				if (emissionRate > 0)
				{
					while (_emitCount >= emissionRate && ParticlesCount < Particles.Length)
					{
						_emitCount -= emissionRate;
						
						InitParticle(ref Particles[ParticlesCount]);
						
						// The new particle is advanced by the time left after its emission, so
						// particles emitted earlier in the frame start further along. If that
						// leftover exceeds its lifetime, the particle is dropped and the slot is
						// reused.
						if (StepParticle(ref Particles[ParticlesCount], _emitCount))
							ParticlesCount++;
					}
				}
				
				if (_emitCount >= emissionRate)
				{
					// This is reached with a positive interval only when the pool is full; it
					// discards the backlog so freed slots aren't filled in one burst.
					_emitCount %= emissionRate;
				}
			}
		}
		
		// Update a particle
		protected bool StepParticle(ref Particle particle, float timeInSeconds)
		{
			particle.LifeTime -= timeInSeconds;
			if (particle.LifeTime >= 0)
			{
				var radial = Vector2D.Zero;
				
				// Radial is measured from the emit point, because InitParticle starts Position at
				// zero. While the particle sits there, radial stays zero rather than normalising a
				// zero vector.
				if (particle.Position.X != 0 || particle.Position.Y != 0)
					Vector2D.Normalize(ref particle.Position, out radial);
					
				var tangential = new Vector2D(radial.Y, -radial.X);
					
				Vector2D.Multiply(ref radial, particle.RadialAccel, out radial);
				Vector2D.Multiply(ref tangential, particle.TangentialAccel, out tangential);
					
				Vector2D accel;
				Vector2D.Add(ref tangential, ref radial, out accel);
				Vector2D.Add(ref Gravity, ref accel, out accel);
				Vector2D.Multiply(ref accel, timeInSeconds, out accel);
				// Velocity is updated before position, so this step's acceleration already moves
				// the particle.
				Vector2D.Add(ref particle.Direction, ref accel, out particle.Direction);
					
				Vector2D.Multiply(ref particle.Direction, timeInSeconds, out accel);
				Vector2D.Add(ref particle.Position, ref accel, out particle.Position);
					
				ColorF deltaColor;
				ColorF.Multiply(ref particle.DeltaColor, timeInSeconds, out deltaColor);
				ColorF.Add(ref particle.Color, ref deltaColor, out particle.Color);
					
				particle.Rotate += particle.DeltaRotate * timeInSeconds;
				particle.Size += particle.DeltaSize * timeInSeconds;

				particle.Frame += timeInSeconds*particle.FrameSpeed;
				
				return true;
			}
			return false;
		}
		
		// Init entry particle
		protected void InitParticle(ref Particle particle)
		{
			// 1 - 2*NextDouble lies in (-1, 1], so each varied setting lands within base ±
			// variance.
			var random = 1 - (float)_random.NextDouble() * 2; 
			particle.EmitPosition.X = PositionVariance.X * random + EmitterPosition.X + WorldEmitterPosition.X;
		    
			random = 1 - (float)_random.NextDouble() * 2; 
			particle.EmitPosition.Y = PositionVariance.Y * random + EmitterPosition.Y + WorldEmitterPosition.Y;
		    	
			particle.Position = Vector2D.Zero;
		    
			random   = 1 - (float)_random.NextDouble() * 2; 
			var angle = MathHelper.ToRadians(Angle + AngleVariance * random);
			particle.Direction.X = MathHelper.Cos(angle);
			particle.Direction.Y = MathHelper.Sin(angle);
		    		            		
			Matrix2D.Multiply(ref WorldEmitterTransform, ref particle.Direction, out particle.Direction);
			
			random = 1 - (float)_random.NextDouble() * 2; 
			Vector2D.Multiply(ref particle.Direction, Speed + SpeedVariance * random, out particle.Direction);
		    
			random = 1 - (float)_random.NextDouble() * 2; 
			particle.RadialAccel = RadialAccel + RadialAccelVariance * random;
			
			random = 1 - (float)_random.NextDouble() * 2; 
			particle.TangentialAccel = TangentialAccel + TangentialAccelVariance * random;
		    		    
			// Lifetime varies only upward, by [0, 1) of the variance.
			particle.LifeTime = LifeTime + LifeTimeVariance * (float)_random.NextDouble();

			var startColor = new ColorF(1 - (float)_random.NextDouble() * 2, 
			                            1 - (float)_random.NextDouble() * 2,
			                            1 - (float)_random.NextDouble() * 2, 
			                            1 - (float)_random.NextDouble() * 2);

			ColorF startColor2;
			ColorF.Multiply(ref StartColorVariance, ref startColor, out startColor2);
			ColorF.Add(ref startColor2, ref StartColor, out startColor2);

			var endColor = new ColorF(1 - (float)_random.NextDouble() * 2, 
			                          1 - (float)_random.NextDouble() * 2,
			                          1 - (float)_random.NextDouble() * 2, 
			                          1 - (float)_random.NextDouble() * 2);

			ColorF endColor2;
			ColorF.Multiply(ref EndColorVariance, ref endColor, out endColor2);
			ColorF.Add(ref endColor2, ref EndColor, out endColor2);

			ColorF.Sub(ref endColor2, ref startColor2, out endColor2);
			// This is a per-second step that brings the colour to the rolled end colour as
			// LifeTime runs out. Size and rotation follow the same rule: size 10 to 2 over 4 s
			// gives a DeltaSize of -2.
			ColorF.Divide(ref endColor2, particle.LifeTime, out particle.DeltaColor);

			particle.Color = startColor2;
		    
			random = 1 - (float)_random.NextDouble() * 2; 
			var startSize = StartSize + StartSizeVariance * random;
			random = 1 - (float)_random.NextDouble() * 2; 
			var endSize   = EndSize + EndSizeVariance * random;
			particle.Size =  startSize;
			particle.DeltaSize = (endSize - startSize) / particle.LifeTime;
		    
			random = 1 - (float)_random.NextDouble() * 2; 
			var startRotate = StartRotate + StartRotateVariance * random;
			random = 1 - (float)_random.NextDouble() * 2; 
			var endRotate   = EndRotate + EndRotateVariance * random;
			particle.Rotate =  startRotate;
			particle.DeltaRotate = (endRotate - startRotate) / particle.LifeTime; 

			random = 1 - (float)_random.NextDouble() * 2; 
			particle.Frame = StartFrame + StartFrameVariance * random;
			random = 1 - (float)_random.NextDouble() * 2; 
			particle.FrameSpeed = FrameSpeed + FrameSpeedVariance * random;
		}
	}
}
