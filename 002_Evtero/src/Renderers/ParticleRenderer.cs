using System;
using Evtero.Graphics;
using Evtero.Graphics.Batching;
using Evtero.Particles;
using Evtero.Utils;

namespace Evtero.Renderers
{
    /// <summary>
    /// Draws the live particles of a particle system as square sprites of their size, centred on
    /// them, turned by their rotation and tinted by their colour; the frame is the particle's,
    /// wrapped to the sheet. Nothing is drawn without a sheet.
    /// </summary>
    public class ParticleRenderer
    {
        public readonly AbstractParticleSystem ParticleSystem;
        public SpriteFrameSheet SpriteFrameSheet;

        public ParticleRenderer(AbstractParticleSystem particleSystem)
        {
            ParticleSystem = particleSystem;
        }

        /// <summary>
        /// Particles sit at their emit position plus their position, offset by position.
        /// </summary>
        public void Render(Vector2D position, ColorF color, BatchStateManager batchStateManager)
        {
            var sheet = SpriteFrameSheet;
            var count = ParticleSystem.ParticlesCount;
            if (sheet == null || sheet.Count == 0 || count == 0) return;
            var quadBatch = batchStateManager.RenderSupport.QuadBatch;
            quadBatch.BeginBatch(sheet.Texture, count);
            var particles = ParticleSystem.Particles;
            for (int i = 0; i < count; i++)
            {
                var p = particles[i];
                var frame = sheet.FrameArray[((int)p.Frame % sheet.Count + sheet.Count) % sheet.Count];
                var c = new ColorF(p.Color.R * color.R, p.Color.G * color.G, p.Color.B * color.B, p.Color.A * color.A);
                Matrix2D rotation;
                var angle = MathHelper.ToRadians(p.Rotate);
                Matrix2D.CreateSkew(angle, angle, out rotation);
                var center = position + p.EmitPosition + p.Position;
                quadBatch.AddQuad(center.X, center.Y, p.Size, p.Size, new Vector2D(p.Size * 0.5f, p.Size * 0.5f), rotation,
                    c.ToColor(), frame.U1, frame.V1, frame.U2, frame.V2);
            }
        }
    }
}
