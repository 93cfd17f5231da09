/*
 * Holds a node's color correction settings (brightness, contrast, saturation, hue and a color
 * offset) and derives world values by combining them with a parent model. The local setters raise
 * Dirty. CalculateWorldParams either copies the local values or combines them with the parent's
 * world values, then clears Dirty and records in WorldDirty whether the world values changed. A
 * parent must be calculated before its children, because the child overload reads the parent's
 * world fields and WorldDirty. ModelEffectBinder reads the internal world fields directly to feed
 * the color effects.
 */
using Evtero.Utils;

namespace Evtero.Models
{
    public class ColorCorrectionModel : AbstractModel
    {
        /// <summary>
        /// Its world values are computed once and then both flags are cleared. Used as a parent, it
        /// adds 0 to brightness and hue and multiplies contrast and saturation by 1, so it causes
        /// no recomputation of its own.
        /// </summary>
        public static readonly ColorCorrectionModel Identity = CreateIdentityCorrectionModel();

        public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.ColorCorrectionModelTypeInt;

        /// <summary>
        /// Fields are internal so that ModelEffectBinder can read the world values and pass
        /// worldColorOffset by ref.
        /// </summary>
        internal float brightness;
        internal float contrast;
        internal float saturation;
        internal float hue;
        internal float worldBrightness;
        internal float worldContrast;
        internal float worldSaturation;
        internal float worldHue;
        internal ColorF colorOffset;
        internal ColorF worldColorOffset;
        /// <summary>
        /// Dirty means a local value changed since the last calculation. WorldDirty means the last
        /// calculation rewrote the world values, and it keeps that value until this model is
        /// calculated again.
        /// </summary>
        public bool Dirty;
        public bool WorldDirty;

        /// <summary>
        /// Additive terms start at 0 and multiplicative terms at 1. Dirty starts true, so the first
        /// calculation always fills the world fields.
        /// </summary>
        public ColorCorrectionModel()
        {
            this.brightness = 0;
            this.contrast = 1;
            this.saturation = 1;
            this.hue = 0;
            this.worldBrightness = 0;
            this.worldContrast = 1;
            this.worldSaturation = 1;
            this.worldHue = 0;
            this.Dirty = true;
        }

        protected static ColorCorrectionModel CreateIdentityCorrectionModel()
        {
            var model = new ColorCorrectionModel();
            model.CalculateWorldParams();
            // The calculation above set WorldDirty to true. Clearing it keeps children that use
            // Identity as a parent from recomputing unless their own Dirty is set.
            model.Dirty = model.WorldDirty = false;
            return model;
        }

        public float Brightness
        {
            get
            {
                return this.brightness;
            }
            set
            {
                this.brightness = value;
                this.Dirty = true;
            }
        }

        public float Contrast
        {
            get
            {
                return this.contrast;
            }
            set
            {
                this.contrast = value;
                this.Dirty = true;
            }
        }

        public float Saturation
        {
            get
            {
                return this.saturation;
            }
            set
            {
                this.saturation = value;
                this.Dirty = true;
            }
        }

        public float Hue
        {
            get
            {
                return this.hue;
            }
            set
            {
                this.hue = value;
                this.Dirty = true;
            }
        }

        public ColorF ColorOffset
        {
            get
            {
                return this.colorOffset;
            }
            set
            {
                this.colorOffset = value;
                this.Dirty = true;
            }
        }

        public float WorldBrightness
        {
            get
            {
                return this.worldBrightness;
            }
        }

        public float WorldContrast
        {
            get
            {
                return this.worldContrast;
            }
        }

        public float WorldSaturation
        {
            get
            {
                return this.worldSaturation;
            }
        }

        public float WorldHue
        {
            get
            {
                return this.worldHue;
            }
        }

        public ColorF WorldColorOffset
        {
            get
            {
                return this.worldColorOffset;
            }
        }

        public void CalculateWorldParams()
        {
            // In the root form the world values are just the local ones, and only this model's own
            // Dirty decides whether they are rewritten.
            this.WorldDirty = this.Dirty;

            if (!this.WorldDirty)
            {
                return;
            }

            this.Dirty = false;

            this.worldBrightness = this.brightness;
            this.worldContrast = this.contrast;
            this.worldSaturation = this.saturation;
            this.worldHue = this.hue;

            this.worldColorOffset = this.colorOffset;
        }

        public void CalculateWorldParams(ColorCorrectionModel parentModel)
        {
            // Recompute when the parent changed during this pass or when this model changed. For
            // example, parent worldBrightness 0.2 with local 0.1 gives 0.3, and parent
            // worldContrast 2 with local 0.5 gives 1.0.
            this.WorldDirty = parentModel.WorldDirty | this.Dirty;

            if (!this.WorldDirty)
            {
                return;
            }

            this.Dirty = false;

            this.worldBrightness = parentModel.worldBrightness + this.brightness;
            this.worldContrast = parentModel.worldContrast * this.contrast;
            this.worldSaturation = parentModel.worldSaturation * this.saturation;
            this.worldHue = parentModel.worldHue + this.hue;

            // The offsets are summed in place into worldColorOffset, the same additive rule used
            // for brightness and hue.
            ColorF.Add(ref parentModel.worldColorOffset, ref this.colorOffset, out this.worldColorOffset);
        }
    }
}
