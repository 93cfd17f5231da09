using System;
using System.Reflection;
using Evtero.Graphics;
using Evtero.Images;

namespace Evtero.Particles.Emotion
{
	/// <summary>
	/// What a layer simulates and keeps per particle; the bits pick the particle struct, the
	/// updater and the renderer of the layer (see Particles.cs).
	/// </summary>
	[Flags]
	public enum ParticlesFlags : uint
	{
	}

	/// <summary>
	/// Emitter settings as read from a particles resource. Times are in seconds except
	/// EmissionRate, the interval between emissions in milliseconds (0 picks one from the lifetime
	/// and the limit); a Duration of -1 emits without end. Angles are in degrees.
	/// </summary>
	public class EmitterResource
	{
		public float Duration = -1;
		public int InitialParticleCount;
		public int ParticleLimit;
		public float EmissionRate;
		public Vector2D EmitterPosition, PositionVariance;
		public Vector2D DirectionOrigin;
		public float Angle, AngleVariance;
		public float LifeTime, LifeTimeVariance;
		public Vector2D Gravity;
		public float Viscosity;
		public Vector2D MagneticPoint;
		public float MagneticForce;
		public float StartRotate, StartRotateVariance;
		public float EndRotate, EndRotateVariance;
		public float Speed, SpeedVariance;
		public float TangentialAccel, TangentialAccelVariance;
		public float RadialAccel, RadialAccelVariance;
		public Vector2D StartSize, StartSizeVariance;
		public Vector2D EndSize, EndSizeVariance;
		public ColorF StartColor = ColorF.White, StartColorVariance;
		public ColorF EndColor = ColorF.White, EndColorVariance;
		public float StartFrame, StartFrameVariance;
		public float FrameSpeed, FrameSpeedVariance;
	}

	/// <summary>
	/// The emitter of a layer: its settings, editable while the layer runs.
	/// </summary>
	public class Emitter : EmitterResource
	{
		public Emitter()
		{
		}

		public Emitter(EmitterResource resource)
		{
			if (resource == null) return;
			foreach (FieldInfo field in typeof(EmitterResource).GetFields())
				field.SetValue(this, field.GetValue(resource));
		}
	}

	/// <summary>
	/// One layer of a particle effect as loaded: its emitter, sprite, colour mask (a row of colours
	/// a particle passes through over its life), flags, capacity, and the indices of the layers
	/// that burst where its particles are born and where they die (-1 for none).
	/// </summary>
	public class EmotionParticleLayer
	{
		public readonly EmitterResource Emitter;
		public readonly SpriteFrameSheet Sprite;
		public readonly Image ColorMask;
		public readonly ParticlesFlags Flags;
		public readonly uint Capacity;
		public readonly int BirthIndex;
		public readonly int DeathIndex;

		public EmotionParticleLayer(EmitterResource emitter, SpriteFrameSheet sprite, Image colorMask, ParticlesFlags flags,
			uint capacity, int birthIndex, int deathIndex)
		{
			Emitter = emitter;
			Sprite = sprite;
			ColorMask = colorMask;
			Flags = flags;
			Capacity = capacity;
			BirthIndex = birthIndex;
			DeathIndex = deathIndex;
		}
	}

	/// <summary>
	/// A loaded particle effect: its layers, the first one the root.
	/// </summary>
	public class EmotionParticle
	{
		public readonly EmotionParticleLayer[] Layers;

		public EmotionParticle(EmotionParticleLayer[] layers)
		{
			Layers = layers;
		}
	}

	public static class ParticleLayerBuilder
	{
		/// <summary>
		/// Builds a running layer for each loaded layer, with capacity times its capacity, links
		/// the birth and death layers by index and returns the root (null for an empty effect).
		/// </summary>
		public static Layer BuildLayers(EmotionParticle particle, uint capacity)
		{
			if (particle == null || particle.Layers == null || particle.Layers.Length == 0) return null;
			var source = particle.Layers;
			var layers = new Layer[source.Length];
			for (int i = 0; i < source.Length; i++)
			{
				var l = source[i];
				layers[i] = new Layer(new Emitter(l.Emitter), l.Sprite, l.ColorMask, l.Flags, (int)(l.Capacity * capacity));
			}
			for (int i = 0; i < source.Length; i++)
			{
				if (source[i].BirthIndex >= 0 && source[i].BirthIndex < layers.Length) layers[i].BirthLayer = layers[source[i].BirthIndex];
				if (source[i].DeathIndex >= 0 && source[i].DeathIndex < layers.Length) layers[i].DeathLayer = layers[source[i].DeathIndex];
			}
			return layers[0];
		}
	}
}
