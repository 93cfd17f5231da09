using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Evtero.Graphics;
using Evtero.Graphics.Batching;
using Evtero.Images;
using Evtero.Utils;

namespace Evtero.Particles.Emotion
{
	/// <summary>
	/// A running layer: its emitter, the particle pool (live ones packed at the front), the sprite
	/// they are drawn with, and the layers that burst where its particles are born and die. The
	/// updater and renderer come from the flags.
	/// </summary>
	public class Layer
	{
		public readonly Emitter Emitter;
		public readonly SpriteFrameSheet Sprite;
		public readonly ParticlesFlags Flags;
		public readonly LayerUpdater Updater;
		public readonly LayerRenderer Renderer;
		public Layer BirthLayer;
		public Layer DeathLayer;

		internal readonly Particle7848008[] Particles;
		internal int Count;
		internal ColorF[] MaskColors;
		float _elapsedTime;
		float _emitCount;

		public Layer(Emitter emitter, SpriteFrameSheet sprite, Image colorMask, ParticlesFlags flags, int capacity)
		{
			Emitter = emitter;
			Sprite = sprite;
			Flags = flags;
			Particles = new Particle7848008[capacity];
			Updater = LayerUpdater.Create(flags);
			Renderer = LayerRenderer.Create(flags);
			if (colorMask != null) MaskColors = ReadMask(colorMask);
		}

		public int ParticlesCount
		{
			get { return Count; }
		}

		int Limit
		{
			get { return Emitter.ParticleLimit > 0 ? Math.Min(Emitter.ParticleLimit, Particles.Length) : Particles.Length; }
		}

		// The mask's first row, 4 bytes a pixel (RGBA).
		static ColorF[] ReadMask(Image image)
		{
			int width = image.GetWidth();
			var data = image.GetData();
			if (width <= 0 || data == IntPtr.Zero) return null;
			var bytes = new byte[width * 4];
			Marshal.Copy(data, bytes, 0, bytes.Length);
			var colors = new ColorF[width];
			for (int i = 0; i < width; i++)
				colors[i] = new ColorF(new Color(bytes[i * 4], bytes[i * 4 + 1], bytes[i * 4 + 2], bytes[i * 4 + 3]));
			return colors;
		}

		internal void Begin(Random random, Vector2D position, Matrix2D transform)
		{
			Count = 0;
			_elapsedTime = 0;
			_emitCount = 0;
			Emit(random, position, transform, Emitter.InitialParticleCount);
		}

		/// <summary>
		/// Emits count particles around position (the emitter position is added), as far as the
		/// limit lets; each birth bursts the birth layer there.
		/// </summary>
		internal void Emit(Random random, Vector2D position, Matrix2D transform, int count)
		{
			for (int i = 0; i < count && Count < Limit; i++)
			{
				Updater.Init(ref Particles[Count], Emitter, random, position, transform);
				Count++;
				if (BirthLayer != null)
				{
					var p = Particles[Count - 1];
					BirthLayer.Emit(random, p.EmitPosition + p.Position, transform, BirthLayer.Emitter.InitialParticleCount);
				}
			}
		}

		/// <summary>
		/// Advances the particles by deltaTime seconds, drops the dead ones (bursting the death
		/// layer where they die) and, if emitting, emits at the emission interval.
		/// </summary>
		internal void Step(Random random, Vector2D position, Matrix2D transform, float deltaTime, bool emitting)
		{
			_elapsedTime += deltaTime;
			for (int i = 0; i < Count; i++)
			{
				if (!Updater.Step(ref Particles[i], Emitter, MaskColors, deltaTime))
				{
					if (DeathLayer != null)
						DeathLayer.Emit(random, Particles[i].EmitPosition + Particles[i].Position, transform, DeathLayer.Emitter.InitialParticleCount);
					Particles[i] = Particles[Count - 1];
					Count--;
					i--;
				}
			}
			if (!emitting || (Emitter.Duration != -1 && _elapsedTime >= Emitter.Duration)) return;
			var rate = Emitter.EmissionRate != 0 ? Emitter.EmissionRate
				: (Emitter.LifeTime + Emitter.LifeTimeVariance * 0.5f) / Math.Max(1, Limit) * 1000;
			rate *= 0.001f;
			if (rate <= 0) return;
			_emitCount += deltaTime;
			while (_emitCount >= rate && Count < Limit)
			{
				_emitCount -= rate;
				Emit(random, position, transform, 1);
			}
			if (_emitCount >= rate) _emitCount %= rate;
		}
	}

	/// <summary>
	/// Moves a layer's particles. Each subclass stands for a set of flags and reports the size of
	/// the particle struct of that set.
	/// </summary>
	public abstract class LayerUpdater
	{
		public abstract int ParticleSize { get; }

		/// <summary>
		/// The updater of the flags, the one of all flags when no updater has exactly these.
		/// </summary>
		public static LayerUpdater Create(ParticlesFlags flags)
		{
			var type = Type.GetType(typeof(LayerUpdater).FullName + (uint)flags);
			return (LayerUpdater)Activator.CreateInstance(type ?? typeof(LayerUpdater16252927));
		}

		static float Rnd(Random random)
		{
			return 1 - (float)random.NextDouble() * 2;
		}

		public virtual void Init(ref Particle7848008 p, Emitter e, Random random, Vector2D position, Matrix2D transform)
		{
			p.EmitPosition = new Vector2D(position.X + e.EmitterPosition.X + e.PositionVariance.X * Rnd(random),
				position.Y + e.EmitterPosition.Y + e.PositionVariance.Y * Rnd(random));
			p.Position = Vector2D.Zero;
			var angle = MathHelper.ToRadians(e.Angle + e.AngleVariance * Rnd(random));
			var direction = new Vector2D(MathHelper.Cos(angle), MathHelper.Sin(angle));
			Matrix2D.Multiply(ref transform, ref direction, out direction);
			p.Direction = direction * (e.Speed + e.SpeedVariance * Rnd(random));
			p.RadialAccel = e.RadialAccel + e.RadialAccelVariance * Rnd(random);
			p.TangentialAccel = e.TangentialAccel + e.TangentialAccelVariance * Rnd(random);
			p.LifeTime = e.LifeTime + e.LifeTimeVariance * (float)random.NextDouble();
			p.TotalLifeTime = p.LifeTime;
			p.Age = 0;
			// Each change per second is chosen so the value reaches its end when the life runs out.
			float inverseLife = p.LifeTime > 0 ? 1 / p.LifeTime : 0;
			var startColor = Vary(e.StartColor, e.StartColorVariance, random);
			var endColor = Vary(e.EndColor, e.EndColorVariance, random);
			p.Color = startColor;
			p.DeltaColor = new ColorF((endColor.R - startColor.R) * inverseLife, (endColor.G - startColor.G) * inverseLife,
				(endColor.B - startColor.B) * inverseLife, (endColor.A - startColor.A) * inverseLife);
			var startSize = new Vector2D(e.StartSize.X + e.StartSizeVariance.X * Rnd(random), e.StartSize.Y + e.StartSizeVariance.Y * Rnd(random));
			var endSize = new Vector2D(e.EndSize.X + e.EndSizeVariance.X * Rnd(random), e.EndSize.Y + e.EndSizeVariance.Y * Rnd(random));
			p.Size = startSize;
			p.DeltaSize = (endSize - startSize) * inverseLife;
			var startRotate = e.StartRotate + e.StartRotateVariance * Rnd(random);
			var endRotate = e.EndRotate + e.EndRotateVariance * Rnd(random);
			p.Rotate = startRotate;
			p.DeltaRotate = (endRotate - startRotate) * inverseLife;
			p.Frame = e.StartFrame + e.StartFrameVariance * Rnd(random);
			p.FrameSpeed = e.FrameSpeed + e.FrameSpeedVariance * Rnd(random);
		}

		static ColorF Vary(ColorF color, ColorF variance, Random random)
		{
			return new ColorF(color.R + variance.R * Rnd(random), color.G + variance.G * Rnd(random),
				color.B + variance.B * Rnd(random), color.A + variance.A * Rnd(random));
		}

		/// <summary>
		/// Advances a particle by deltaTime seconds; false once its life has run out. Radial
		/// acceleration pushes away from the direction origin, tangential turns around it, the
		/// magnetic force pulls towards the magnetic point and viscosity slows it down.
		/// </summary>
		public virtual bool Step(ref Particle7848008 p, Emitter e, ColorF[] mask, float deltaTime)
		{
			p.LifeTime -= deltaTime;
			if (p.LifeTime < 0) return false;
			p.Age += deltaTime;
			var radial = Vector2D.Zero;
			var fromOrigin = p.Position - e.DirectionOrigin;
			if (fromOrigin.X != 0 || fromOrigin.Y != 0) radial = Vector2D.Normalize(fromOrigin);
			var tangential = new Vector2D(radial.Y, -radial.X);
			var accel = e.Gravity + radial * p.RadialAccel + tangential * p.TangentialAccel;
			if (e.MagneticForce != 0)
			{
				var toPoint = e.MagneticPoint - p.Position;
				if (toPoint.X != 0 || toPoint.Y != 0) accel += Vector2D.Normalize(toPoint) * e.MagneticForce;
			}
			p.Direction += accel * deltaTime;
			if (e.Viscosity != 0) p.Direction *= Math.Max(0, 1 - e.Viscosity * deltaTime);
			p.Position += p.Direction * deltaTime;
			p.Color = new ColorF(p.Color.R + p.DeltaColor.R * deltaTime, p.Color.G + p.DeltaColor.G * deltaTime,
				p.Color.B + p.DeltaColor.B * deltaTime, p.Color.A + p.DeltaColor.A * deltaTime);
			p.Size += p.DeltaSize * deltaTime;
			p.Rotate += p.DeltaRotate * deltaTime;
			p.Frame += p.FrameSpeed * deltaTime;
			return true;
		}
	}

	/// <summary>
	/// Draws a layer's particles as sprite quads centred on them, turned by their rotation and
	/// tinted by their colour (and the mask colour of their age).
	/// </summary>
	public class LayerRenderer
	{
		const uint RenderedFlags = 0x7FC048;

		public LayerRenderer()
		{
		}

		/// <summary>
		/// The renderer of the flags that particles keep, the plain one when none has exactly those.
		/// </summary>
		public static LayerRenderer Create(ParticlesFlags flags)
		{
			var type = Type.GetType(typeof(LayerRenderer).FullName + ((uint)flags & RenderedFlags));
			return type != null ? (LayerRenderer)Activator.CreateInstance(type) : new LayerRenderer();
		}

		public virtual void Render(Layer layer, Vector2D offset, Matrix2D transform, ColorF color, IQuadBatch quadBatch)
		{
			var sheet = layer.Sprite;
			if (sheet == null || sheet.Count == 0 || layer.Count == 0) return;
			quadBatch.BeginBatch(sheet.Texture, layer.Count);
			var mask = layer.MaskColors;
			for (int i = 0; i < layer.Count; i++)
			{
				var p = layer.Particles[i];
				var frame = sheet.FrameArray[((int)p.Frame % sheet.Count + sheet.Count) % sheet.Count];
				var c = new ColorF(p.Color.R * color.R, p.Color.G * color.G, p.Color.B * color.B, p.Color.A * color.A);
				if (mask != null && p.TotalLifeTime > 0)
				{
					var m = mask[Math.Min(mask.Length - 1, (int)(p.Age / p.TotalLifeTime * mask.Length))];
					c = new ColorF(c.R * m.R, c.G * m.G, c.B * m.B, c.A * m.A);
				}
				float width = p.Size.X != 0 ? p.Size.X : frame.Dimension.Width;
				float height = p.Size.Y != 0 ? p.Size.Y : frame.Dimension.Height;
				Matrix2D rotation;
				var angle = MathHelper.ToRadians(p.Rotate);
				Matrix2D.CreateSkew(angle, angle, out rotation);
				Matrix2D.Multiply(ref transform, ref rotation, out rotation);
				var center = offset + p.EmitPosition + p.Position;
				quadBatch.AddQuad(center.X, center.Y, width, height, new Vector2D(width * 0.5f, height * 0.5f), rotation,
					c.ToColor(), frame.U1, frame.V1, frame.U2, frame.V2);
			}
		}
	}

	/// <summary>
	/// Runs a tree of layers from the root: Begin restarts them, Update steps them (in
	/// milliseconds) with the root emitting at the given position, Render draws them.
	/// </summary>
	public class EmotionParticleSystem
	{
		readonly Random _random;
		Layer _rootLayer;
		readonly List<Layer> _layers = new List<Layer>();
		Vector2D _position;
		bool _beginPending;

		public EmotionParticleSystem(Random random)
		{
			_random = random;
		}

		public Layer RootLayer
		{
			get { return _rootLayer; }
			set
			{
				_rootLayer = value;
				_layers.Clear();
				Collect(value);
			}
		}

		void Collect(Layer layer)
		{
			if (layer == null || _layers.Contains(layer)) return;
			_layers.Add(layer);
			Collect(layer.BirthLayer);
			Collect(layer.DeathLayer);
		}

		/// <summary>
		/// Clears the layers; the root starts over (with its initial burst) at the next update,
		/// where the emitter's position is known.
		/// </summary>
		public void Begin()
		{
			for (int i = 0; i < _layers.Count; i++) _layers[i].Count = 0;
			_beginPending = true;
		}

		public void Clear()
		{
			for (int i = 0; i < _layers.Count; i++) _layers[i].Count = 0;
		}

		/// <summary>
		/// The root emits at position less the origin turned by the transform; frameTime is in
		/// milliseconds.
		/// </summary>
		public void Update(Vector2D position, Vector2D origin, Matrix2D transform, float frameTime)
		{
			Vector2D originPosition;
			Matrix2D.Multiply(ref transform, ref origin, out originPosition);
			_position = position - originPosition;
			if (_beginPending && _rootLayer != null)
			{
				_beginPending = false;
				_rootLayer.Begin(_random, _position, transform);
			}
			var deltaTime = frameTime * 0.001f;
			for (int i = 0; i < _layers.Count; i++)
				_layers[i].Step(_random, _position, transform, deltaTime, _layers[i] == _rootLayer);
		}

		public void Render(Vector2D offset, Matrix2D transform, Color color, BatchStateManager batchStateManager)
		{
			var quadBatch = batchStateManager.RenderSupport.QuadBatch;
			var tint = new ColorF(color);
			for (int i = 0; i < _layers.Count; i++)
				_layers[i].Renderer.Render(_layers[i], offset, transform, tint, quadBatch);
		}
	}
}
