/*
 * Places a mask texture relative to a parent TransformModel, using a local position, origin, scale
 * and skew. The enable, nearest-filtering and dirty states are packed into one MaskModelFlags
 * value. Setters set the Dirty bit, and CalculateWorldParams rebuilds the world transform and
 * position only when this mask or its parent changed. ModelEffectBinder casts Flags straight to
 * the effects' flag types, so those casts carry the raw bits unchanged.
 */
namespace Evtero.Models
{
    using Utils;
    using Evtero.Graphics;

    public class MaskModel : AbstractModel
    {
        public static readonly int IntType = ModelsRegistrator.DefaultModelsRegistrator.MaskModelTypeInt;

        /// <summary>
        /// Fields are internal so that ModelEffectBinder can read worldPosition, origin and
        /// worldTransform without going through properties.
        /// </summary>
        internal Vector2D position;
        internal Vector2D origin;
        internal Vector2D scale;
        internal Vector2D skew;
        internal Vector2D worldPosition;
        internal Matrix2D worldTransform;
        public MaskModelFlags Flags;
        public Texture2D MaskTexture;
        /// <summary>
        /// This field is not dirty-tracked and takes no part in the world calculation. It is passed
        /// to the effect as it is.
        /// </summary>
        public Vector2D SourcePosition;

        public MaskModel()
        {
            // Scale starts at One and skew at zero. The mask starts enabled and dirty, so the
            // first calculation always runs.
            this.scale = Vector2D.One;
            this.Flags = MaskModelFlags.Enable | MaskModelFlags.Dirty;
        }

        public bool Dirty
        {
            get
            {
                return (this.Flags & MaskModelFlags.Dirty) != 0;
            }
            set
            {
                if (value)
                {
                    this.Flags |= MaskModelFlags.Dirty;
                }
                else
                {
                    this.Flags &= ~MaskModelFlags.Dirty;
                }
            }
        }

        public bool Enable
        {
            get
            {
                return (this.Flags & MaskModelFlags.Enable) != 0;
            }
            set
            {
                if (value)
                {
                    this.Flags |= MaskModelFlags.Enable;
                }
                else
                {
                    this.Flags &= ~MaskModelFlags.Enable;
                }
            }
        }

        public bool Nearest
        {
            get
            {
                return (this.Flags & MaskModelFlags.Nearest) != 0;
            }
            set
            {
                if (value)
                {
                    this.Flags |= MaskModelFlags.Nearest;
                }
                else
                {
                    this.Flags &= ~MaskModelFlags.Nearest;
                }
            }
        }

        public Vector2D Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;

                this.Flags |= MaskModelFlags.Dirty;
            }
        }

        public Vector2D Origin
        {
            get
            {
                return this.origin;
            }
            set
            {
                this.origin = value;

                this.Flags |= MaskModelFlags.Dirty;
            }
        }

        public Vector2D Scale
        {
            get
            {
                return this.scale;
            }
            set
            {
                this.scale = value;

                this.Flags |= MaskModelFlags.Dirty;
            }
        }

        public float Angle
        {
            get
            {
                // Angle is stored as equal X and Y skew, in degrees, as CalculateWorldParams
                // converts them with ToRadians. A skew of (15, 15) reads as 15, while (10, 20)
                // reads as 0.
                return this.skew.X == this.skew.Y ? this.skew.X : 0;
            }
            set
            {
                this.skew.X = value;
                this.skew.Y = value;

                this.Flags |= MaskModelFlags.Dirty;
            }
        }

        public Vector2D Skew
        {
            get
            {
                return this.skew;
            }
            set
            {
                this.skew = value;

                this.Flags |= MaskModelFlags.Dirty;
            }
        }

        public Vector2D WorldPosition
        {
            get
            {
                return this.worldPosition;
            }
        }

        public Matrix2D WorldTransform
        {
            get
            {
                return this.worldTransform;
            }
        }

        public void CalculateWorldParams(TransformModel parentModel)
        {
            // The parent's WorldDirty is numeric, and any nonzero value forces a recompute even if
            // this mask is clean.
            if ((this.Flags & MaskModelFlags.Dirty) == 0 && (parentModel.WorldDirty == 0))
            {
                return;
            }

            this.Flags &= ~MaskModelFlags.Dirty;

            // The local matrix is the skew matrix with the scale then applied to it. Origin is not
            // part of it, because the binder passes origin to the effect separately.
            Matrix2D.CreateSkew(
                MathHelper.ToRadians(this.skew.X),
                MathHelper.ToRadians(this.skew.Y),
                out this.worldTransform);

            Matrix2D.Scale(ref this.worldTransform, ref this.scale);

            // Order important. References on the same value!

            Vector2D.Subtract(ref this.position, ref parentModel.origin, out this.worldPosition);
            Matrix2D parentTransform = parentModel.worldTransform;

            // The world position is the parent's world transform applied to (position − parent
            // origin), plus the parent's world position. For example, position (10,0), parent
            // origin (5,0), an identity parent transform and parent world position (100,50) give
            // (105,50).
            Matrix2D.Multiply(ref parentTransform, ref this.worldPosition, out this.worldPosition);
            Vector2D.Add(ref this.worldPosition, ref parentModel.worldPosition, out this.worldPosition);

            // This composes the parent's world matrix with the local skew-and-scale matrix.
            Matrix2D.Multiply(ref parentTransform, ref this.worldTransform, out this.worldTransform);
        }
    }
}
